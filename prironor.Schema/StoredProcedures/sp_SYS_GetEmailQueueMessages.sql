DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueueMessages`;
CREATE PROCEDURE `sp_SYS_GetEmailQueueMessages`(IN `pvEmail_Queue_Id` INT, IN `pvIncludeSent` VARCHAR(4000))
BEGIN
  -- The messages of one queue, with what the sender needs and the viewer shows; sent ones
  -- (EmailQueueStatus.Sent = 6) only when asked for.
  SELECT m.`id`, m.`email_queue_id`, m.`to_record_id`, m.`to_name`, m.`to_address_list`, m.`cc_address_list`, m.`bcc_address_list`, m.`message`,
         m.`email_queue_status_id`, IFNULL(s.`description`, m.`email_queue_status_name`) AS `email_queue_status_name`, m.`sent_date`
    FROM `sys_email_queue_message` m
    LEFT JOIN `lst_email_statuses` s ON s.`id` = m.`email_queue_status_id`
   WHERE m.`email_queue_id` = `pvEmail_Queue_Id`
     AND (`pvIncludeSent` IN ('1', 'true', 'True', 'Y') OR IFNULL(m.`email_queue_status_id`, 1) <> 6)
   ORDER BY m.`id`;
END;
