DROP PROCEDURE IF EXISTS `sp_SYS_GetUserNames`;
CREATE PROCEDURE `sp_SYS_GetUserNames`()
BEGIN
  SELECT `id`, `username`
    FROM `sys_user_names`;
END;
