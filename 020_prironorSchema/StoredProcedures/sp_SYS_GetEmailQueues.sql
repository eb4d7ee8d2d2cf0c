DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueues`;
CREATE PROCEDURE `sp_SYS_GetEmailQueues`()
BEGIN
  SELECT `id`, `queue_date`, `subject`, `sent_by_name`, `email_queue_status_id`, `email_queue_status_name`, `message_count`, `sent_count`
    FROM `email_queue`;
END;
