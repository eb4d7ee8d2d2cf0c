DROP PROCEDURE IF EXISTS `sp_SYS_GetEventLogs`;
CREATE PROCEDURE `sp_SYS_GetEventLogs`()
BEGIN
  SELECT `id`, `log_datetime`, `username`, `area_name`, `log_text`
    FROM `sys_event_logs`
   ORDER BY `log_datetime` DESC, `id` DESC;
END;
