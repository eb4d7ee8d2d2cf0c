DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailQueueMessage`;
CREATE PROCEDURE `sp_SYS_ModifyEmailQueueMessage`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_email_queue_message` () VALUES ();
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_email_queue_message` (`id`) VALUES (`pvid`)
      ON DUPLICATE KEY UPDATE `id` = VALUES(`id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_email_queue_message` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
