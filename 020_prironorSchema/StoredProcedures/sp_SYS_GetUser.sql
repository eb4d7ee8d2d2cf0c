DROP PROCEDURE IF EXISTS `sp_SYS_GetUser`;
CREATE PROCEDURE `sp_SYS_GetUser`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `username`, `userpass`, `sec_group_id`, `sec_group_name`, `active_ind`, `hidden_ind`, `login_ind`, `real_name`, `user_email`, `user_phone`, `user_address`, `comments`, `last_login_date`, `created_date`, `updated_date`
    FROM `user_sec`
   WHERE `id` = `pvUser_Sec_Id`;
END;
