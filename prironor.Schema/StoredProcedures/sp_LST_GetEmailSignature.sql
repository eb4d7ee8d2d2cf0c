DROP PROCEDURE IF EXISTS `sp_LST_GetEmailSignature`;
CREATE PROCEDURE `sp_LST_GetEmailSignature`(IN `pvProfile_Id` INT)
BEGIN
  SELECT `profile_id`, `text_signature`, `html_signature`
    FROM `lst_email_signature`
   WHERE (`pvProfile_Id` IS NULL OR `profile_id` = `pvProfile_Id`);
END;
