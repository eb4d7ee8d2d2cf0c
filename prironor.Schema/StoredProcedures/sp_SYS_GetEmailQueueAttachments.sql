DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueueAttachments`;
CREATE PROCEDURE `sp_SYS_GetEmailQueueAttachments`(IN `pvEmail_Queue_Id` INT)
BEGIN
  SELECT `id`, `email_queue_id`, `file_name`, `content_id`
    FROM `sys_email_queue_att`
   WHERE (`pvEmail_Queue_Id` IS NULL OR `email_queue_id` = `pvEmail_Queue_Id`);
END;
