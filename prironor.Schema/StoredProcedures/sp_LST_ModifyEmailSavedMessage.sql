DROP PROCEDURE IF EXISTS `sp_LST_ModifyEmailSavedMessage`;
CREATE PROCEDURE `sp_LST_ModifyEmailSavedMessage`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmsg_description` VARCHAR(50), IN `pvsubject` VARCHAR(255), IN `pvattachment_list` VARCHAR(255), IN `pvhtml_ind` CHAR(1), IN `pvansi_ind` CHAR(1), IN `pvmsg_data` LONGBLOB)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_email_saved_message` (`msg_description`, `subject`, `attachment_list`, `html_ind`, `ansi_ind`, `msg_data`) VALUES (`pvmsg_description`, `pvsubject`, `pvattachment_list`, `pvhtml_ind`, `pvansi_ind`, `pvmsg_data`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_email_saved_message` (`id`, `msg_description`, `subject`, `attachment_list`, `html_ind`, `ansi_ind`, `msg_data`) VALUES (`pvid`, `pvmsg_description`, `pvsubject`, `pvattachment_list`, `pvhtml_ind`, `pvansi_ind`, `pvmsg_data`)
      ON DUPLICATE KEY UPDATE `msg_description` = VALUES(`msg_description`), `subject` = VALUES(`subject`), `attachment_list` = VALUES(`attachment_list`), `html_ind` = VALUES(`html_ind`), `ansi_ind` = VALUES(`ansi_ind`), `msg_data` = VALUES(`msg_data`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_email_saved_message` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
