DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEventLog`;
CREATE PROCEDURE `sp_SYS_ModifyEventLog`(IN `pvAction` INT, IN `pvid` INT, IN `pvlog_datetime` DATETIME, IN `pvusername` VARCHAR(255), IN `pvarea_name` VARCHAR(255), IN `pvlog_text` TEXT)
BEGIN
  -- One entry of the event log (EventLogDto): written, changed or deleted (pvAction 1, 2, 3).
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_event_logs` (`log_datetime`, `username`, `area_name`, `log_text`) VALUES (IFNULL(`pvlog_datetime`, NOW()), `pvusername`, `pvarea_name`, `pvlog_text`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    UPDATE `sys_event_logs` SET `log_datetime` = `pvlog_datetime`, `username` = `pvusername`, `area_name` = `pvarea_name`, `log_text` = `pvlog_text` WHERE `id` = `pvid`;
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_event_logs` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
