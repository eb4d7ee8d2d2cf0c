DROP PROCEDURE IF EXISTS `sp_SYS_GetLoggedInUsers`;
CREATE PROCEDURE `sp_SYS_GetLoggedInUsers`(IN `pvLocalIp` VARCHAR(4000))
BEGIN
  -- The users marked logged in.
  SELECT `id`, `username` FROM `user_sec` WHERE `login_ind` = 'Y' ORDER BY `username`;
END;
