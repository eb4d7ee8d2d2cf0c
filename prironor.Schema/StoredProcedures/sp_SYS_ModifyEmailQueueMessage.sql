DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailQueueMessage`;
CREATE PROCEDURE `sp_SYS_ModifyEmailQueueMessage`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvemail_queue_id` INT, IN `pvto_record_id` INT, IN `pvto_name` VARCHAR(255), IN `pvto_address_list` VARCHAR(255), IN `pvcc_address_list` VARCHAR(255), IN `pvbcc_address_list` VARCHAR(255), IN `pvmessage` TEXT, IN `pvsent_date` DATETIME)
BEGIN
  -- One message of a queue (EmailQueueMsgDto, as EmailService queues it): its recipients and merged
  -- text. A new message is ready to send (EmailQueueStatus.Ready = 1).
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_email_queue_message` (`email_queue_id`, `to_record_id`, `to_name`, `to_address_list`, `cc_address_list`, `bcc_address_list`, `message`, `sent_date`, `email_queue_status_id`)
      VALUES (`pvemail_queue_id`, `pvto_record_id`, `pvto_name`, `pvto_address_list`, `pvcc_address_list`, `pvbcc_address_list`, `pvmessage`, `pvsent_date`, 1);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    UPDATE `sys_email_queue_message`
       SET `email_queue_id` = `pvemail_queue_id`, `to_record_id` = `pvto_record_id`, `to_name` = `pvto_name`, `to_address_list` = `pvto_address_list`,
           `cc_address_list` = `pvcc_address_list`, `bcc_address_list` = `pvbcc_address_list`, `message` = `pvmessage`, `sent_date` = `pvsent_date`
     WHERE `id` = `pvid`;
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_email_queue_message` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
