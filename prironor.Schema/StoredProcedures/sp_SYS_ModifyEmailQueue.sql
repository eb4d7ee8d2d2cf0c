DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailQueue`;
CREATE PROCEDURE `sp_SYS_ModifyEmailQueue`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvprofile_id` INT, IN `pvsent_by_user_id` INT, IN `pvqueue_date` DATETIME, IN `pvsource_address` VARCHAR(255), IN `pvemail_priority_id` INT, IN `pvemail_format_id` INT, IN `pvsubject` VARCHAR(250), IN `pvraw_message` TEXT, IN `pvpersonalized_ind` CHAR(1), IN `pvworkspace_type_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `email_queue` (`profile_id`, `sent_by_user_id`, `queue_date`, `source_address`, `email_priority_id`, `email_format_id`, `subject`, `raw_message`, `personalized_ind`, `workspace_type_id`) VALUES (`pvprofile_id`, `pvsent_by_user_id`, `pvqueue_date`, `pvsource_address`, `pvemail_priority_id`, `pvemail_format_id`, `pvsubject`, `pvraw_message`, `pvpersonalized_ind`, `pvworkspace_type_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `email_queue` (`id`, `profile_id`, `sent_by_user_id`, `queue_date`, `source_address`, `email_priority_id`, `email_format_id`, `subject`, `raw_message`, `personalized_ind`, `workspace_type_id`) VALUES (`pvid`, `pvprofile_id`, `pvsent_by_user_id`, `pvqueue_date`, `pvsource_address`, `pvemail_priority_id`, `pvemail_format_id`, `pvsubject`, `pvraw_message`, `pvpersonalized_ind`, `pvworkspace_type_id`)
      ON DUPLICATE KEY UPDATE `profile_id` = VALUES(`profile_id`), `sent_by_user_id` = VALUES(`sent_by_user_id`), `queue_date` = VALUES(`queue_date`), `source_address` = VALUES(`source_address`), `email_priority_id` = VALUES(`email_priority_id`), `email_format_id` = VALUES(`email_format_id`), `subject` = VALUES(`subject`), `raw_message` = VALUES(`raw_message`), `personalized_ind` = VALUES(`personalized_ind`), `workspace_type_id` = VALUES(`workspace_type_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `email_queue` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
