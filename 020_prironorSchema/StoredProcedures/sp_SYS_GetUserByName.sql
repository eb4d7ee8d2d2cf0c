DROP PROCEDURE IF EXISTS `sp_SYS_GetUserByName`;
CREATE PROCEDURE `sp_SYS_GetUserByName`(IN `pvUserName` VARCHAR(16))
BEGIN
  SELECT `id`, `userpass`, `username`, `user_email`, `updated_date`
    FROM `sys_user_pass`
   WHERE (`pvUserName` IS NULL OR `username` = `pvUserName`);
END;
