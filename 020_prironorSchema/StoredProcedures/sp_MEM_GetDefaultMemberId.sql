DROP PROCEDURE IF EXISTS `sp_MEM_GetDefaultMemberId`;
CREATE PROCEDURE `sp_MEM_GetDefaultMemberId`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  SELECT `new_display_id`, `preloaded_ind`, `source_preloaded_id`, `preloaded_not_found_ind`
    FROM `mem_default_member_id`;
END;
