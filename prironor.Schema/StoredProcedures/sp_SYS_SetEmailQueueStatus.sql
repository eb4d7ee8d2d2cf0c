DROP PROCEDURE IF EXISTS `sp_SYS_SetEmailQueueStatus`;
CREATE PROCEDURE `sp_SYS_SetEmailQueueStatus`(IN `pvAction` INT, IN `pvId` INT, IN `pvEmail_Queue_Status_Id` INT)
BEGIN
  UPDATE email_queue SET email_queue_status_id = pvEmail_Queue_Status_Id WHERE id = pvId;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
