DROP PROCEDURE IF EXISTS `sp_SYS_GetPreviewSettings`;
CREATE PROCEDURE `sp_SYS_GetPreviewSettings`(IN `pvUser_Sec_Id` VARCHAR(4000), IN `pvWorkspace_Type_Id` VARCHAR(4000))
BEGIN
  SELECT `preview_type_id`, `preview_name`, `preview_position_id`
    FROM `sys_preview_settings`;
END;
