DROP PROCEDURE IF EXISTS `sp_SYS_GetLoggedInUserCount`;
CREATE PROCEDURE `sp_SYS_GetLoggedInUserCount`(IN `pvLocal_Ip` VARCHAR(4000))
BEGIN
  -- The seats in use by other computers: the client addresses connected to this database, less
  -- this computer's address (pvLocal_Ip) and the loopback ones.
  DECLARE vCount INT;
  SELECT COUNT(DISTINCT SUBSTRING_INDEX(`HOST`, ':', 1)) INTO vCount
    FROM information_schema.PROCESSLIST
   WHERE `DB` = DATABASE()
     AND SUBSTRING_INDEX(`HOST`, ':', 1) NOT IN (pvLocal_Ip, 'localhost', '127.0.0.1', '');
  SELECT vCount AS active_user_count;
END;
