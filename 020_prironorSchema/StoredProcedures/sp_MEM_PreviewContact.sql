DROP PROCEDURE IF EXISTS `sp_MEM_PreviewContact`;
CREATE PROCEDURE `sp_MEM_PreviewContact`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `hmphone`, `wkphone`, `othphone`, `email`, `website`
    FROM `mem_contact`;
END;
