DROP PROCEDURE IF EXISTS `sp_SYS_GetLoggedInUsers`;
CREATE PROCEDURE `sp_SYS_GetLoggedInUsers`(IN `pvLocalIp` VARCHAR(4000))
BEGIN
  -- The users holding seats from other computers: logged in from an address other than this
  -- computer's (pvLocalIp) and the loopback ones, as sp_SYS_GetLoggedInUserCount counts them.
  SELECT `id`, `username` FROM `user_sec`
   WHERE `login_ind` = 'Y' AND IFNULL(`login_address`, '') NOT IN (IFNULL(`pvLocalIp`, ''), 'localhost', '127.0.0.1', '')
   ORDER BY `username`;
END;
