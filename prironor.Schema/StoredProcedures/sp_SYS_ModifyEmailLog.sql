DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailLog`;
CREATE PROCEDURE `sp_SYS_ModifyEmailLog`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvsent_email_id` INT, IN `pvrecord_id` INT, IN `pvsent_name` VARCHAR(255), IN `pvsent_addr` VARCHAR(255), IN `pvemail_flag_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_email_log` (`workspace_type_id`, `sent_email_id`, `record_id`, `sent_name`, `sent_addr`, `email_flag_id`) VALUES (`pvworkspace_type_id`, `pvsent_email_id`, `pvrecord_id`, `pvsent_name`, `pvsent_addr`, `pvemail_flag_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_email_log` (`id`, `workspace_type_id`, `sent_email_id`, `record_id`, `sent_name`, `sent_addr`, `email_flag_id`) VALUES (`pvid`, `pvworkspace_type_id`, `pvsent_email_id`, `pvrecord_id`, `pvsent_name`, `pvsent_addr`, `pvemail_flag_id`)
      ON DUPLICATE KEY UPDATE `workspace_type_id` = VALUES(`workspace_type_id`), `sent_email_id` = VALUES(`sent_email_id`), `record_id` = VALUES(`record_id`), `sent_name` = VALUES(`sent_name`), `sent_addr` = VALUES(`sent_addr`), `email_flag_id` = VALUES(`email_flag_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_email_log` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
