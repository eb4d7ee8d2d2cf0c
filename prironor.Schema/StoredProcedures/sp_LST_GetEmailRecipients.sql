DROP PROCEDURE IF EXISTS `sp_LST_GetEmailRecipients`;
CREATE PROCEDURE `sp_LST_GetEmailRecipients`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- The members (workspace 1) or groups (workspace 2) that have been sent mail, by the address and
  -- name each was sent to (the recipients SentMailWriterService logs).
  SELECT DISTINCT IF(`pvWorkspace_Type_Id` = 1, l.`record_id`, 0) AS `member_id`, IF(`pvWorkspace_Type_Id` = 2, l.`record_id`, 0) AS `club_id`,
         l.`sent_addr`, l.`sent_name`
    FROM `sys_email_log` l
   WHERE l.`workspace_type_id` = `pvWorkspace_Type_Id` AND l.`record_id` > 0
   ORDER BY l.`sent_addr`, l.`sent_name`;
END;
