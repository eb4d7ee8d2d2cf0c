DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueues`;
CREATE PROCEDURE `sp_SYS_GetEmailQueues`()
BEGIN
  -- Every queue with who queued it, its status name, and how many of its messages there are and
  -- have been sent (EmailQueueStatus.Sent = 6); the counts go through a table of INT columns, the
  -- type EmailQueueViewDto reads.
  DROP TEMPORARY TABLE IF EXISTS `tmp_email_queues`;
  CREATE TEMPORARY TABLE `tmp_email_queues` (
    `id` INT, `queue_date` DATETIME, `subject` VARCHAR(255), `sent_by_name` VARCHAR(255), `email_queue_status_id` INT,
    `email_queue_status_name` VARCHAR(255), `message_count` INT, `sent_count` INT);
  INSERT INTO `tmp_email_queues`
  SELECT q.`id`, q.`queue_date`, q.`subject`, IFNULL(NULLIF(u.`real_name`, ''), IFNULL(u.`username`, q.`sent_by_name`)),
         q.`email_queue_status_id`, IFNULL(s.`description`, q.`email_queue_status_name`),
         (SELECT COUNT(*) FROM `sys_email_queue_message` m WHERE m.`email_queue_id` = q.`id`),
         (SELECT COUNT(*) FROM `sys_email_queue_message` m WHERE m.`email_queue_id` = q.`id` AND m.`email_queue_status_id` = 6)
    FROM `email_queue` q
    LEFT JOIN `user_sec` u ON u.`id` = q.`sent_by_user_id`
    LEFT JOIN `lst_email_statuses` s ON s.`id` = q.`email_queue_status_id`;
  SELECT `id`, `queue_date`, `subject`, `sent_by_name`, `email_queue_status_id`, `email_queue_status_name`, `message_count`, `sent_count`
    FROM `tmp_email_queues` ORDER BY `queue_date` DESC, `id` DESC;
  DROP TEMPORARY TABLE `tmp_email_queues`;
END;
