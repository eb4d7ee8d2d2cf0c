DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEventLog`;
CREATE PROCEDURE `sp_SYS_ModifyEventLog`(IN `pvAreaName` VARCHAR(255), IN `pvUserName` VARCHAR(255), IN `pvEntry` TEXT)
BEGIN
  DECLARE vId INT;
  INSERT INTO sys_event_logs (log_datetime, username, area_name, log_text) VALUES (NOW(), pvUserName, pvAreaName, pvEntry);
  SET vId = LAST_INSERT_ID();
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
