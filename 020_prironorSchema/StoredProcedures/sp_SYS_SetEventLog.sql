DROP PROCEDURE IF EXISTS `sp_SYS_SetEventLog`;
CREATE PROCEDURE `sp_SYS_SetEventLog`(IN `pvAreaId` INT, IN `pvAction` VARCHAR(100), IN `pvEntry` TEXT, IN `pvCurrentUserId` INT)
BEGIN
  INSERT INTO sys_event_logs (log_datetime, username, area_name, log_text)
  VALUES (NOW(), (SELECT IFNULL(real_name, username) FROM user_sec WHERE id = pvCurrentUserId), CONCAT(pvAreaId, ' ', IFNULL(pvAction, '')), pvEntry);
END;
