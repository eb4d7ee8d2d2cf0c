DROP PROCEDURE IF EXISTS `sp_SYS_GetAssociatedFile`;
CREATE PROCEDURE `sp_SYS_GetAssociatedFile`(IN `pvWorkspace_Type_Id` INT, IN `pvFile_Record_Id` INT)
BEGIN
  -- One associated file by its id (the file storage conversion asks with the workspace its file
  -- type maps to, which need not be the file's own).
  SELECT `file_desc`, `file_type`, `updated_date`, `id`, `record_id`, `workspace_type_id`, `file_path`, `file_data`
    FROM `sys_associated_file`
   WHERE `id` = `pvFile_Record_Id`;
END;
