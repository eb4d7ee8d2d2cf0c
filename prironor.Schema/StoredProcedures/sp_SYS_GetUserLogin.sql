DROP PROCEDURE IF EXISTS `sp_SYS_GetUserLogin`;
CREATE PROCEDURE `sp_SYS_GetUserLogin`(IN `pvUserName` VARCHAR(255))
BEGIN
  SELECT id, userpass, active_ind FROM user_sec WHERE username = pvUserName;
END;
