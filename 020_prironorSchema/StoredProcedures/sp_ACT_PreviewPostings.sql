DROP PROCEDURE IF EXISTS `sp_ACT_PreviewPostings`;
CREATE PROCEDURE `sp_ACT_PreviewPostings`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `date_recognized`, `amount`, `post_type`
    FROM `act_postings`;
END;
