DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailAttachmentList`;
CREATE PROCEDURE `sp_SYS_GetSentMailAttachmentList`(IN `pvSent_Email_Id` INT)
BEGIN
  SELECT `id`, `att_name`, `sent_email_id`, `att_content_id`
    FROM `sys_sent_mail_attachment`
   WHERE (`pvSent_Email_Id` IS NULL OR `sent_email_id` = `pvSent_Email_Id`);
END;
