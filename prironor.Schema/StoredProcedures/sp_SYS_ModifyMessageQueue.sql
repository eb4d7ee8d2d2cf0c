DROP PROCEDURE IF EXISTS `sp_SYS_ModifyMessageQueue`;
CREATE PROCEDURE `sp_SYS_ModifyMessageQueue`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmessage_type_id` INT, IN `pvmessage_key` TEXT, IN `pvmessage_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_message_queue` (`message_type_id`, `message_key`, `message_date`) VALUES (`pvmessage_type_id`, `pvmessage_key`, `pvmessage_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_message_queue` (`id`, `message_type_id`, `message_key`, `message_date`) VALUES (`pvid`, `pvmessage_type_id`, `pvmessage_key`, `pvmessage_date`)
      ON DUPLICATE KEY UPDATE `message_type_id` = VALUES(`message_type_id`), `message_key` = VALUES(`message_key`), `message_date` = VALUES(`message_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_message_queue` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
