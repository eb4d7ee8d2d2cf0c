DROP PROCEDURE IF EXISTS `sp_SYS_Log`;
CREATE PROCEDURE `sp_SYS_Log`(IN `pvAreaName` VARCHAR(255), IN `pvEntry` TEXT)
BEGIN
  INSERT INTO sys_event_logs (log_datetime, username, area_name, log_text) VALUES (NOW(), CURRENT_USER(), pvAreaName, pvEntry);
END;
