DROP PROCEDURE IF EXISTS `sp_MEM_PreviewContactNameAddress`;
CREATE PROCEDURE `sp_MEM_PreviewContactNameAddress`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `member_name`, `formatted_address`, `hmphone`, `hmphone_display`, `wkphone_display`, `othphone_display`, `email`, `website`
    FROM `mem_contact_name_address`;
END;
