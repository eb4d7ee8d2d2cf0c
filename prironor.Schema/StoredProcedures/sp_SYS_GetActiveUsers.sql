DROP PROCEDURE IF EXISTS `sp_SYS_GetActiveUsers`;
CREATE PROCEDURE `sp_SYS_GetActiveUsers`()
BEGIN
  -- The users logged in now, with the computer each logged in from.
  SELECT `id`, `username`, `last_login_date`, `login_address`, `real_name`, `user_phone`, `user_email`, `comments`
    FROM `user_sec`
   WHERE `login_ind` = 'Y'
   ORDER BY `username`;
END;
