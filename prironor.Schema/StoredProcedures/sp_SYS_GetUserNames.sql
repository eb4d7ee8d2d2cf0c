DROP PROCEDURE IF EXISTS `sp_SYS_GetUserNames`;
CREATE PROCEDURE `sp_SYS_GetUserNames`()
BEGIN
  SELECT `id`, `username`
    FROM `user_sec`
   ORDER BY `username`;
END;
