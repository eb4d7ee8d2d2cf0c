DROP PROCEDURE IF EXISTS `sp_LST_GetEmailSavedMessages`;
CREATE PROCEDURE `sp_LST_GetEmailSavedMessages`()
BEGIN
  SELECT `id`, `msg_description`, `subject`, `attachment_list`, `html_ind`, `ansi_ind`, `msg_data`
    FROM `lst_email_saved_message`;
END;
