DROP PROCEDURE IF EXISTS `sp_SYS_ModifySentMailAttachment`;
CREATE PROCEDURE `sp_SYS_ModifySentMailAttachment`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvatt_name` VARCHAR(255), IN `pvsent_email_id` INT, IN `pvatt_content_id` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_sent_mail_attachment` (`att_name`, `sent_email_id`, `att_content_id`) VALUES (`pvatt_name`, `pvsent_email_id`, `pvatt_content_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_sent_mail_attachment` (`id`, `att_name`, `sent_email_id`, `att_content_id`) VALUES (`pvid`, `pvatt_name`, `pvsent_email_id`, `pvatt_content_id`)
      ON DUPLICATE KEY UPDATE `att_name` = VALUES(`att_name`), `sent_email_id` = VALUES(`sent_email_id`), `att_content_id` = VALUES(`att_content_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_sent_mail_attachment` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
