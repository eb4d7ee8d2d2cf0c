DROP PROCEDURE IF EXISTS `sp_SYS_GetPreviewChoices`;
CREATE PROCEDURE `sp_SYS_GetPreviewChoices`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `user_sec_id`, `preview_type_id`, `preview_position_id`
    FROM `sys_preview_choice`
   WHERE (`pvUser_Sec_Id` IS NULL OR `user_sec_id` = `pvUser_Sec_Id`);
END;
