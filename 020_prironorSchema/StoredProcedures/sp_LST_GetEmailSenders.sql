DROP PROCEDURE IF EXISTS `sp_LST_GetEmailSenders`;
CREATE PROCEDURE `sp_LST_GetEmailSenders`()
BEGIN
  SELECT `id`, `username`
    FROM `lst_email_senders`;
END;
