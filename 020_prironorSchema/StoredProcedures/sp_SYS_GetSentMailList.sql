DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailList`;
CREATE PROCEDURE `sp_SYS_GetSentMailList`(IN `pvRecord_Id` INT, IN `pvWorkspace_Type_Id` INT, IN `pvFromDate` VARCHAR(4000), IN `pvToDate` VARCHAR(4000))
BEGIN
  SELECT `id`, `workspace_type_id`, `record_id`, `sent_email_id`, `message`, `priority_id`, `profile_id`, `sent_by_user_id`, `sent_date`, `sent_by_name`, `subject`, `recipient_count`, `priority_name`, `embed_ind`, `profile_name`
    FROM `sys_sent_mail_list`
   WHERE (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
