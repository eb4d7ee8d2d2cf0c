DROP PROCEDURE IF EXISTS `sp_SYS_GetUserByName`;
CREATE PROCEDURE `sp_SYS_GetUserByName`(IN `pvUserName` VARCHAR(255))
BEGIN
  -- The active user of that name (a password reset finds no row for an inactive one).
  SELECT `id`, `userpass`, `username`, `user_email`, `updated_date`
    FROM `user_sec`
   WHERE `username` = `pvUserName` AND IFNULL(`active_ind`, 'Y') = 'Y';
END;
