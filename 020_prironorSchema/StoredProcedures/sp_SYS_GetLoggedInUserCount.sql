DROP PROCEDURE IF EXISTS `sp_SYS_GetLoggedInUserCount`;
CREATE PROCEDURE `sp_SYS_GetLoggedInUserCount`(IN `pvLocal_Ip` VARCHAR(4000))
BEGIN
  -- The seats in use: every user marked logged in.
  SELECT CAST(COUNT(*) AS INT) AS active_user_count FROM user_sec WHERE login_ind = 'Y';
END;
