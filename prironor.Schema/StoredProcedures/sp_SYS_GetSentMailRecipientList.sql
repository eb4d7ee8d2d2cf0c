DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailRecipientList`;
CREATE PROCEDURE `sp_SYS_GetSentMailRecipientList`(IN `pvSent_Email_Id` INT)
BEGIN
  -- The recipients logged for one sent mail.
  SELECT `id`, `sent_name`, `sent_addr`, `sent_email_id`, `record_id`, `email_flag_id`
    FROM `sys_email_log`
   WHERE `sent_email_id` = `pvSent_Email_Id`
   ORDER BY `sent_name`, `sent_addr`;
END;
