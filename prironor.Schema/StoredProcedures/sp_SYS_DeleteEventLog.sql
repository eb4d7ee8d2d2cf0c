DROP PROCEDURE IF EXISTS `sp_SYS_DeleteEventLog`;
CREATE PROCEDURE `sp_SYS_DeleteEventLog`()
BEGIN
  DELETE FROM sys_event_logs;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
