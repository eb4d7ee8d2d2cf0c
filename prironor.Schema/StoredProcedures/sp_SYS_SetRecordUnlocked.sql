DROP PROCEDURE IF EXISTS `sp_SYS_SetRecordUnlocked`;
CREATE PROCEDURE `sp_SYS_SetRecordUnlocked`(IN `pvWorkspace_Type_Id` INT, IN `pvRecord_Id` INT, IN `pvResultKey` VARCHAR(255))
BEGIN
  -- Releases the record's lock, whoever holds it (the Locked Records window releases other users'
  -- locks too). WorkspaceTypeEnum.All (125) with record 0 releases every lock.
  DELETE FROM `sys_record_lock`
   WHERE (`pvWorkspace_Type_Id` = 125 AND IFNULL(`pvRecord_Id`, 0) = 0)
      OR (`workspace_type_id` = `pvWorkspace_Type_Id` AND `record_id` = `pvRecord_Id`);
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
