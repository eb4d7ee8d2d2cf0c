DROP PROCEDURE IF EXISTS `sp_SYS_ModifySentMailList`;
CREATE PROCEDURE `sp_SYS_ModifySentMailList`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvrecord_id` INT, IN `pvsent_email_id` INT, IN `pvmessage` TEXT, IN `pvpriority_id` INT, IN `pvprofile_id` INT, IN `pvsent_by_user_id` INT, IN `pvsent_date` DATETIME, IN `pvsent_by_name` VARCHAR(255), IN `pvsubject` VARCHAR(250), IN `pvembed_ind` CHAR(1), IN `pvprofile_name` VARCHAR(30))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_sent_mail_list` (`workspace_type_id`, `record_id`, `sent_email_id`, `message`, `priority_id`, `profile_id`, `sent_by_user_id`, `sent_date`, `sent_by_name`, `subject`, `embed_ind`, `profile_name`) VALUES (`pvworkspace_type_id`, `pvrecord_id`, `pvsent_email_id`, `pvmessage`, `pvpriority_id`, `pvprofile_id`, `pvsent_by_user_id`, `pvsent_date`, `pvsent_by_name`, `pvsubject`, `pvembed_ind`, `pvprofile_name`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_sent_mail_list` (`id`, `workspace_type_id`, `record_id`, `sent_email_id`, `message`, `priority_id`, `profile_id`, `sent_by_user_id`, `sent_date`, `sent_by_name`, `subject`, `embed_ind`, `profile_name`) VALUES (`pvid`, `pvworkspace_type_id`, `pvrecord_id`, `pvsent_email_id`, `pvmessage`, `pvpriority_id`, `pvprofile_id`, `pvsent_by_user_id`, `pvsent_date`, `pvsent_by_name`, `pvsubject`, `pvembed_ind`, `pvprofile_name`)
      ON DUPLICATE KEY UPDATE `workspace_type_id` = VALUES(`workspace_type_id`), `record_id` = VALUES(`record_id`), `sent_email_id` = VALUES(`sent_email_id`), `message` = VALUES(`message`), `priority_id` = VALUES(`priority_id`), `profile_id` = VALUES(`profile_id`), `sent_by_user_id` = VALUES(`sent_by_user_id`), `sent_date` = VALUES(`sent_date`), `sent_by_name` = VALUES(`sent_by_name`), `subject` = VALUES(`subject`), `embed_ind` = VALUES(`embed_ind`), `profile_name` = VALUES(`profile_name`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_sent_mail_list` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
