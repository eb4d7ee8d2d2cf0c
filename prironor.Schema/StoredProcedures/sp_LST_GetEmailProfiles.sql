DROP PROCEDURE IF EXISTS `sp_LST_GetEmailProfiles`;
CREATE PROCEDURE `sp_LST_GetEmailProfiles`(IN `pvUser_Sec_id` INT)
BEGIN
  -- A user's own profiles and the global ones (any user's); null gives them all.
  SELECT `profile_name`, `from_name`, `from_address`, `smtp_srv_address`, `default_ind`, `global_ind`, `id`, `user_sec_id`, `smtp_username`, `smtp_password`, `reply_to_name`, `reply_to_address`, `smtp_srv_port`, `comments`, `ssl_ind`, `ssl_starttls`, `log_type_id`, `message_limit`, `sent_mail_ind`, `read_receipt_ind`, `control_address`, `deleted_ind`
    FROM `lst_email_profile`
   WHERE (`pvUser_Sec_id` IS NULL OR `user_sec_id` = `pvUser_Sec_id` OR `global_ind` = 'Y');
END;
