DROP PROCEDURE IF EXISTS `sp_SYS_GetRecordLocks`;
CREATE PROCEDURE `sp_SYS_GetRecordLocks`()
BEGIN
  SELECT `workspace_type_id`, `record_id`, `record_name`, `locked_ind`, `locked_by_name`, `locked_on`
    FROM `sys_record_lock`;
END;
