DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailMessageReload`;
CREATE PROCEDURE `sp_SYS_GetSentMailMessageReload`(IN `pvSent_Email_Id` INT)
BEGIN
  -- A sent mail's subject, body, priority, profile and attachment names, to send it again.
  SELECT s.`id` AS `sent_email_id`, s.`subject`, s.`message`, s.`priority_id`, s.`profile_id`,
         (SELECT GROUP_CONCAT(a.`att_name` ORDER BY a.`id` SEPARATOR ';') FROM `sys_sent_mail_attachment` a WHERE a.`sent_email_id` = s.`id`) AS `attachment_list`
    FROM `sys_sent_mail` s
   WHERE s.`id` = `pvSent_Email_Id`;
END;
