DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueueMessages`;
CREATE PROCEDURE `sp_SYS_GetEmailQueueMessages`(IN `pvEmail_Queue_Id` INT, IN `pvIncludeSent` VARCHAR(4000))
BEGIN
  SELECT `id`, `to_record_id`, `to_name`, `to_address_list`, `email_queue_status_id`, `email_queue_status_name`, `sent_date`
    FROM `sys_email_queue_message`
   WHERE (`pvEmail_Queue_Id` IS NULL OR `email_queue_id` = `pvEmail_Queue_Id`);
END;
