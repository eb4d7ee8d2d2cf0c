DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailMessageReload`;
CREATE PROCEDURE `sp_SYS_GetSentMailMessageReload`(IN `pvSent_Email_Id` INT)
BEGIN
  SELECT `sent_email_id`, `subject`, `message`, `priority_id`, `profile_id`, `attachment_list`
    FROM `sys_sent_mail_message_reload`
   WHERE (`pvSent_Email_Id` IS NULL OR `sent_email_id` = `pvSent_Email_Id`);
END;
