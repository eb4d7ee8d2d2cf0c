DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailRecipientList`;
CREATE PROCEDURE `sp_SYS_GetSentMailRecipientList`(IN `pvSent_Email_Id` INT)
BEGIN
  SELECT `id`, `sent_name`, `sent_addr`, `sent_email_id`, `record_id`, `email_flag_id`
    FROM `sys_sent_mail_recipient_list`
   WHERE (`pvSent_Email_Id` IS NULL OR `sent_email_id` = `pvSent_Email_Id`);
END;
