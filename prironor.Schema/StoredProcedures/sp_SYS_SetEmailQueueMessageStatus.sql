DROP PROCEDURE IF EXISTS `sp_SYS_SetEmailQueueMessageStatus`;
CREATE PROCEDURE `sp_SYS_SetEmailQueueMessageStatus`(IN `pvAction` INT, IN `pvMessage_Id` INT, IN `pvSentDate` DATETIME, IN `pvQueue_Id` INT, IN `pvEmail_Queue_Status_Id` INT)
BEGIN
  -- Marks one message and returns the queue's status afterwards.
  DECLARE vQueueStatus INT;
  UPDATE sys_email_queue_message SET email_queue_status_id = pvEmail_Queue_Status_Id, sent_date = pvSentDate WHERE id = pvMessage_Id;
  SELECT email_queue_status_id INTO vQueueStatus FROM email_queue WHERE id = pvQueue_Id;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vQueueStatus AS id;
END;
