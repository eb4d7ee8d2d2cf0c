DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailQueue`;
CREATE PROCEDURE `sp_SYS_GetEmailQueue`(IN `pvEmail_Queue_Id` INT)
BEGIN
  SELECT `id`, `profile_id`, `sent_by_user_id`, `queue_date`, `source_address`, `email_priority_id`, `email_format_id`, `subject`, `raw_message`, `email_queue_status_id`, `personalized_ind`, `workspace_type_id`
    FROM `email_queue`
   WHERE (`pvEmail_Queue_Id` IS NULL OR `id` = `pvEmail_Queue_Id`);
END;
