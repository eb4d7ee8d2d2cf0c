DROP PROCEDURE IF EXISTS `sp_SYS_ModifyActiveUser`;
CREATE PROCEDURE `sp_SYS_ModifyActiveUser`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvusername` VARCHAR(255), IN `pvlast_login_date` DATETIME, IN `pvlogin_address` VARCHAR(255), IN `pvreal_name` VARCHAR(255), IN `pvuser_phone` VARCHAR(255), IN `pvuser_email` VARCHAR(255), IN `pvcomments` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_active_user` (`username`, `last_login_date`, `login_address`, `real_name`, `user_phone`, `user_email`, `comments`) VALUES (`pvusername`, `pvlast_login_date`, `pvlogin_address`, `pvreal_name`, `pvuser_phone`, `pvuser_email`, `pvcomments`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_active_user` (`id`, `username`, `last_login_date`, `login_address`, `real_name`, `user_phone`, `user_email`, `comments`) VALUES (`pvid`, `pvusername`, `pvlast_login_date`, `pvlogin_address`, `pvreal_name`, `pvuser_phone`, `pvuser_email`, `pvcomments`)
      ON DUPLICATE KEY UPDATE `username` = VALUES(`username`), `last_login_date` = VALUES(`last_login_date`), `login_address` = VALUES(`login_address`), `real_name` = VALUES(`real_name`), `user_phone` = VALUES(`user_phone`), `user_email` = VALUES(`user_email`), `comments` = VALUES(`comments`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_active_user` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
