DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailQueueViewMessage`;
CREATE PROCEDURE `sp_SYS_ModifyEmailQueueViewMessage`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT)
BEGIN
  -- A message as the queue viewer lists it (EmailQueueViewMessageDto) is only ever deleted there;
  -- the message itself is written through sp_SYS_ModifyEmailQueueMessage.
  IF pvAction = 3 THEN
    DELETE FROM `sys_email_queue_message` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, `pvid` AS id;
END;
