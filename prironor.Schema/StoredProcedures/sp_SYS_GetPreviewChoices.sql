DROP PROCEDURE IF EXISTS `sp_SYS_GetPreviewChoices`;
CREATE PROCEDURE `sp_SYS_GetPreviewChoices`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- A choice belongs to the workspace of its preview.
  SELECT c.`id`, c.`user_sec_id`, c.`preview_type_id`, c.`preview_position_id`
    FROM `sys_preview_choice` c
    JOIN `lst_previews` p ON p.`id` = c.`preview_type_id`
   WHERE c.`user_sec_id` = `pvUser_Sec_Id` AND p.`workspace_type_id` = `pvWorkspace_Type_Id`
   ORDER BY c.`preview_position_id`;
END;
