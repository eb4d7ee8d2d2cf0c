DROP PROCEDURE IF EXISTS `sp_SYS_GetRecordLock`;
CREATE PROCEDURE `sp_SYS_GetRecordLock`(IN `pvWorkspace_Type_Id` INT, IN `pvRecord_Id` INT, IN `pvCurrentUserId` VARCHAR(4000))
BEGIN
  SELECT `workspace_type_id`, `record_id`, `record_name`, `locked_ind`, `locked_by_name`, `locked_on`
    FROM `sys_record_lock`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`)
     AND (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`);
END;
