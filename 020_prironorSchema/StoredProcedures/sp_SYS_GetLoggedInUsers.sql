DROP PROCEDURE IF EXISTS `sp_SYS_GetLoggedInUsers`;
CREATE PROCEDURE `sp_SYS_GetLoggedInUsers`(IN `pvLocalIp` VARCHAR(4000))
BEGIN
  SELECT `id`, `username`
    FROM `sys_logged_in_users`;
END;
