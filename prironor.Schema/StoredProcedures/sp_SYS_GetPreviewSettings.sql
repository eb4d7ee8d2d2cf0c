DROP PROCEDURE IF EXISTS `sp_SYS_GetPreviewSettings`;
CREATE PROCEDURE `sp_SYS_GetPreviewSettings`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- The panes the user chose for this workspace's list, with the preview's name.
  SELECT c.`preview_type_id`, p.`display_name` AS `preview_name`, c.`preview_position_id`
    FROM `sys_preview_choice` c
    JOIN `lst_previews` p ON p.`id` = c.`preview_type_id`
   WHERE c.`user_sec_id` = `pvUser_Sec_Id` AND p.`workspace_type_id` = `pvWorkspace_Type_Id`
   ORDER BY c.`preview_position_id`;
END;
