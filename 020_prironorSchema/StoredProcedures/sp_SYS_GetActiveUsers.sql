DROP PROCEDURE IF EXISTS `sp_SYS_GetActiveUsers`;
CREATE PROCEDURE `sp_SYS_GetActiveUsers`()
BEGIN
  SELECT `id`, `username`, `last_login_date`, `login_address`, `real_name`, `user_phone`, `user_email`, `comments`
    FROM `sys_active_user`;
END;
