DROP PROCEDURE IF EXISTS `sp_SYS_ModifySentMail`;
CREATE PROCEDURE `sp_SYS_ModifySentMail`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvpriority_id` INT, IN `pvprofile_id` INT, IN `pvsubject` VARCHAR(255), IN `pvmessage` TEXT, IN `pvsent_date` DATETIME, IN `pvembed_ind` CHAR(1), IN `pvemail_type_id` INT, IN `pvsent_by_user_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_sent_mail` (`workspace_type_id`, `priority_id`, `profile_id`, `subject`, `message`, `sent_date`, `embed_ind`, `email_type_id`, `sent_by_user_id`) VALUES (`pvworkspace_type_id`, `pvpriority_id`, `pvprofile_id`, `pvsubject`, `pvmessage`, `pvsent_date`, `pvembed_ind`, `pvemail_type_id`, `pvsent_by_user_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_sent_mail` (`id`, `workspace_type_id`, `priority_id`, `profile_id`, `subject`, `message`, `sent_date`, `embed_ind`, `email_type_id`, `sent_by_user_id`) VALUES (`pvid`, `pvworkspace_type_id`, `pvpriority_id`, `pvprofile_id`, `pvsubject`, `pvmessage`, `pvsent_date`, `pvembed_ind`, `pvemail_type_id`, `pvsent_by_user_id`)
      ON DUPLICATE KEY UPDATE `workspace_type_id` = VALUES(`workspace_type_id`), `priority_id` = VALUES(`priority_id`), `profile_id` = VALUES(`profile_id`), `subject` = VALUES(`subject`), `message` = VALUES(`message`), `sent_date` = VALUES(`sent_date`), `embed_ind` = VALUES(`embed_ind`), `email_type_id` = VALUES(`email_type_id`), `sent_by_user_id` = VALUES(`sent_by_user_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_sent_mail` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
