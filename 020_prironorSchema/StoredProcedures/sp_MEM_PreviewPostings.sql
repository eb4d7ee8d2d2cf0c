DROP PROCEDURE IF EXISTS `sp_MEM_PreviewPostings`;
CREATE PROCEDURE `sp_MEM_PreviewPostings`(IN `pvMember_ID` VARCHAR(4000), IN `pvAvail_Id_List` VARCHAR(4000))
BEGIN
  SELECT `date_recognized`, `amount`, `post_type`
    FROM `mem_postings`;
END;
