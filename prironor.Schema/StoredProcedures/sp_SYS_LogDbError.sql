DROP PROCEDURE IF EXISTS `sp_SYS_LogDbError`;
CREATE PROCEDURE `sp_SYS_LogDbError`(IN `pvRoutineName` VARCHAR(255), IN `pvMessage` TEXT)
BEGIN
  INSERT INTO sys_event_logs (log_datetime, username, area_name, log_text) VALUES (NOW(), CURRENT_USER(), pvRoutineName, pvMessage);
END;
