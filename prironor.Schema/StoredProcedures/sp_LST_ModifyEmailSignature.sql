DROP PROCEDURE IF EXISTS `sp_LST_ModifyEmailSignature`;
CREATE PROCEDURE `sp_LST_ModifyEmailSignature`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvprofile_id` INT, IN `pvtext_signature` TEXT, IN `pvhtml_signature` LONGBLOB)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvprofile_id`;
  -- A signature is kept under its profile's id, which the caller stamps on a new one too.
  IF pvAction IN (1, 2) THEN
    INSERT INTO `lst_email_signature` (`profile_id`, `text_signature`, `html_signature`) VALUES (`pvprofile_id`, `pvtext_signature`, `pvhtml_signature`)
      ON DUPLICATE KEY UPDATE `text_signature` = VALUES(`text_signature`), `html_signature` = VALUES(`html_signature`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_email_signature` WHERE `profile_id` = `pvprofile_id`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
