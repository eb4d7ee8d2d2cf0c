DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEventLog`;
CREATE PROCEDURE `sp_SYS_ModifyEventLog`(IN `pvAreaName` VARCHAR(255), IN `pvUserName` VARCHAR(255), IN `pvEntry` TEXT)
BEGIN
  INSERT INTO sys_event_logs (log_datetime, username, area_name, log_text) VALUES (NOW(), pvUserName, pvAreaName, pvEntry);
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, CAST(LAST_INSERT_ID() AS INT) AS id;
END;
