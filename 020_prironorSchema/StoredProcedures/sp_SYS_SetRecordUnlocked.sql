DROP PROCEDURE IF EXISTS `sp_SYS_SetRecordUnlocked`;
CREATE PROCEDURE `sp_SYS_SetRecordUnlocked`(IN `pvWorkspace_Type_Id` INT, IN `pvRecord_Id` INT, IN `pvResultKey` VARCHAR(255))
BEGIN
  DELETE FROM sys_record_lock WHERE workspace_type_id = pvWorkspace_Type_Id AND record_id = pvRecord_Id;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
