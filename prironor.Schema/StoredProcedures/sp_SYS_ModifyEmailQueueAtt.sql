DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailQueueAtt`;
CREATE PROCEDURE `sp_SYS_ModifyEmailQueueAtt`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvemail_queue_id` INT, IN `pvfile_name` VARCHAR(255), IN `pvcontent_id` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_email_queue_att` (`email_queue_id`, `file_name`, `content_id`) VALUES (`pvemail_queue_id`, `pvfile_name`, `pvcontent_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_email_queue_att` (`id`, `email_queue_id`, `file_name`, `content_id`) VALUES (`pvid`, `pvemail_queue_id`, `pvfile_name`, `pvcontent_id`)
      ON DUPLICATE KEY UPDATE `email_queue_id` = VALUES(`email_queue_id`), `file_name` = VALUES(`file_name`), `content_id` = VALUES(`content_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_email_queue_att` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
