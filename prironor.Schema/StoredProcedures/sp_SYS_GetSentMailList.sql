DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailList`;
CREATE PROCEDURE `sp_SYS_GetSentMailList`(IN `pvRecord_Id` INT, IN `pvWorkspace_Type_Id` INT, IN `pvFromDate` DATETIME, IN `pvToDate` DATETIME)
BEGIN
  -- The mail sent from a workspace (record 0), or sent to one of its records, between the dates
  -- (either may be open), with its sender, profile, priority and how many recipients it had.
  SELECT s.`id`, s.`workspace_type_id`, IFNULL(`pvRecord_Id`, 0) AS `record_id`, s.`id` AS `sent_email_id`, s.`message`, s.`priority_id`, s.`profile_id`,
         s.`sent_by_user_id`, s.`sent_date`, IFNULL(NULLIF(u.`real_name`, ''), u.`username`) AS `sent_by_name`, s.`subject`,
         (SELECT COUNT(*) FROM `sys_email_log` c WHERE c.`sent_email_id` = s.`id`) AS `recipient_count`,
         CAST(p.`description` AS CHAR(255)) AS `priority_name`, s.`embed_ind`, f.`profile_name`
    FROM `sys_sent_mail` s
    LEFT JOIN `user_sec` u ON u.`id` = s.`sent_by_user_id`
    LEFT JOIN `lst_email_priorities` p ON p.`id` = s.`priority_id`
    LEFT JOIN `lst_email_profile` f ON f.`id` = s.`profile_id`
   WHERE (IFNULL(`pvWorkspace_Type_Id`, 0) = 0 OR s.`workspace_type_id` = `pvWorkspace_Type_Id`)
     AND (IFNULL(`pvRecord_Id`, 0) = 0 OR EXISTS (SELECT 1 FROM `sys_email_log` l
                                                 WHERE l.`sent_email_id` = s.`id` AND l.`record_id` = `pvRecord_Id`
                                                   AND l.`workspace_type_id` = s.`workspace_type_id`))
     AND (`pvFromDate` IS NULL OR s.`sent_date` >= DATE(`pvFromDate`))
     AND (`pvToDate` IS NULL OR s.`sent_date` < DATE(`pvToDate`) + INTERVAL 1 DAY)
   ORDER BY s.`sent_date` DESC, s.`id` DESC;
END;
