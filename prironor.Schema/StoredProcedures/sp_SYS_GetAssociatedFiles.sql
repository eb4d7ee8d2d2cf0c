DROP PROCEDURE IF EXISTS `sp_SYS_GetAssociatedFiles`;
CREATE PROCEDURE `sp_SYS_GetAssociatedFiles`(IN `pvWorkspace_Type_Id` INT, IN `pvRecord_Id` INT)
BEGIN
  SELECT `file_desc`, `file_type`, `updated_date`, `id`, `record_id`, `workspace_type_id`, `file_path`, `file_data`
    FROM `sys_associated_file`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`)
     AND (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`);
END;
