DROP PROCEDURE IF EXISTS `sp_SYS_SetEventLog`;
CREATE PROCEDURE `sp_SYS_SetEventLog`(IN `pvAreaId` INT, IN `pvAction` VARCHAR(100), IN `pvEntry` TEXT, IN `pvCurrentUserId` INT)
BEGIN
  -- One entry: the user's login name (the event log window filters on it) and the area and action,
  -- named as the EventLogArea and EventLogAction enums name them.
  INSERT INTO `sys_event_logs` (`log_datetime`, `username`, `area_name`, `log_text`)
  VALUES (NOW(), (SELECT `username` FROM `user_sec` WHERE `id` = `pvCurrentUserId`),
          CONCAT(CASE `pvAreaId` WHEN 1 THEN 'Activity' WHEN 2 THEN 'Attendance' WHEN 3 THEN 'Group' WHEN 4 THEN 'Database'
                   WHEN 5 THEN 'List' WHEN 6 THEN 'Email' WHEN 7 THEN 'Front Desk' WHEN 8 THEN 'Member' WHEN 9 THEN 'Miscellaneous'
                   WHEN 10 THEN 'Reports' WHEN 11 THEN 'Server' WHEN 12 THEN 'Snapshots' WHEN 13 THEN 'User' WHEN 14 THEN 'To-Do List'
                   WHEN 15 THEN 'Security' WHEN 16 THEN 'Documents' WHEN 24 THEN 'Deposits' WHEN 27 THEN 'Posting'
                   ELSE CONCAT('Area ', IFNULL(`pvAreaId`, 0)) END,
                 CASE `pvAction` WHEN '1' THEN ' - Created' WHEN '2' THEN ' - Updated' WHEN '3' THEN ' - Deleted' WHEN '4' THEN ' - Login'
                   WHEN '5' THEN ' - Logout' WHEN '6' THEN ' - Opened' WHEN '7' THEN ' - Closed' WHEN '9' THEN ' - Merged'
                   WHEN '10' THEN ' - Exported' WHEN '99' THEN ' - Automatic' ELSE '' END),
          `pvEntry`);
END;
