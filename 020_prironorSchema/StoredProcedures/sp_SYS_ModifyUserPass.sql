DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserPass`;
CREATE PROCEDURE `sp_SYS_ModifyUserPass`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuserpass` VARCHAR(255), IN `pvusername` VARCHAR(16), IN `pvuser_email` VARCHAR(250), IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_user_pass` (`userpass`, `username`, `user_email`, `updated_date`) VALUES (`pvuserpass`, `pvusername`, `pvuser_email`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_user_pass` (`id`, `userpass`, `username`, `user_email`, `updated_date`) VALUES (`pvid`, `pvuserpass`, `pvusername`, `pvuser_email`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `userpass` = VALUES(`userpass`), `username` = VALUES(`username`), `user_email` = VALUES(`user_email`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_user_pass` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
