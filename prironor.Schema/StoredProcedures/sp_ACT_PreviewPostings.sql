DROP PROCEDURE IF EXISTS `sp_ACT_PreviewPostings`;
CREATE PROCEDURE `sp_ACT_PreviewPostings`(IN `pvActivity_ID` INT)
BEGIN
  -- The postings of the activity with their posting type.
  SELECT g.`date_recognized`, g.`amount`, pt.`post_type`
    FROM `postings` g
    LEFT JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
   WHERE g.`act_id` = `pvActivity_ID`
   ORDER BY g.`date_recognized`, g.`id`;
END;
