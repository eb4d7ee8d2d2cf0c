DROP PROCEDURE IF EXISTS `sp_SYS_GetAssociatedFile`;
CREATE PROCEDURE `sp_SYS_GetAssociatedFile`(IN `pvWorkspace_Type_Id` INT, IN `pvFile_Record_Id` VARCHAR(4000))
BEGIN
  SELECT `file_desc`, `file_type`, `updated_date`, `id`, `record_id`, `workspace_type_id`, `file_path`, `file_data`
    FROM `sys_associated_file`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
