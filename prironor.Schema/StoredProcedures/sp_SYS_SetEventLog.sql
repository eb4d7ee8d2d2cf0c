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
                   WHEN 15 THEN 'Security' WHEN 16 THEN 'Documents' WHEN 0 THEN 'Unknown' WHEN 17 THEN 'Workspace'
                   WHEN 18 THEN 'Front Desk Browse' WHEN 19 THEN 'App' WHEN 20 THEN 'Trans Workspace Views'
                   WHEN 21 THEN 'Posting Workspace Views' WHEN 22 THEN 'Auto Query Workspace Views' WHEN 23 THEN 'Patient Workspace'
                   WHEN 24 THEN 'Deposits' WHEN 25 THEN 'Frame' WHEN 26 THEN 'Data Mgt' WHEN 27 THEN 'Posting' WHEN 28 THEN 'Major Donor'
                   WHEN 29 THEN 'Attendee Info' WHEN 30 THEN 'Navigation' WHEN 31 THEN 'Change Password Mtnc' WHEN 32 THEN 'Interface'
                   WHEN 33 THEN 'Load' WHEN 34 THEN 'Form' WHEN 35 THEN 'Itinerary' WHEN 36 THEN 'Call List' WHEN 37 THEN 'Project'
                   WHEN 38 THEN 'Dialog' WHEN 39 THEN 'Browse' WHEN 40 THEN 'Group Batch Postings' WHEN 41 THEN 'Document Template Editor'
                   WHEN 42 THEN 'Record Monitor' WHEN 43 THEN 'Export Grid View' WHEN 44 THEN 'Maintain Previews' WHEN 45 THEN 'mt Preview'
                   WHEN 46 THEN 'mt Doc Preview' WHEN 47 THEN 'Document Editor' WHEN 48 THEN 'Open Search Window' WHEN 49 THEN 'Organization'
                   WHEN 50 THEN 'Open Restoration Work Window' WHEN 51 THEN 'Open Billing Queue Window' WHEN 52 THEN 'Open Alumni Work Window'
                   WHEN 53 THEN 'Billing' WHEN 54 THEN 'Client View' WHEN 55 THEN 'Locked Records View'
                   ELSE CONCAT('Area ', IFNULL(`pvAreaId`, 0)) END,
                 CASE `pvAction` WHEN '1' THEN ' - Created' WHEN '2' THEN ' - Updated' WHEN '3' THEN ' - Deleted' WHEN '4' THEN ' - Login'
                   WHEN '5' THEN ' - Logout' WHEN '6' THEN ' - Opened' WHEN '7' THEN ' - Closed' WHEN '9' THEN ' - Merged'
                   WHEN '10' THEN ' - Exported' WHEN '99' THEN ' - Automatic' ELSE '' END),
          `pvEntry`);
END;
