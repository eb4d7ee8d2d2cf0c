DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUser`;
CREATE PROCEDURE `sp_SYS_ModifyUser`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvusername` VARCHAR(255), IN `pvuserpass` VARCHAR(255), IN `pvsec_group_id` INT, IN `pvactive_ind` CHAR(1), IN `pvhidden_ind` CHAR(1), IN `pvlogin_ind` CHAR(1), IN `pvreal_name` VARCHAR(255), IN `pvuser_email` VARCHAR(255), IN `pvuser_phone` VARCHAR(255), IN `pvuser_address` VARCHAR(255), IN `pvcomments` TEXT, IN `pvcreated_date` DATETIME, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  -- A user marked logged in gets the login time and the address of the computer the login came
  -- from (this connection's host); marked logged out, the address goes.
  DECLARE vAddress VARCHAR(255) DEFAULT (SELECT SUBSTRING_INDEX(`HOST`, ':', 1) FROM information_schema.PROCESSLIST WHERE `ID` = CONNECTION_ID());
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `user_sec` (`username`, `userpass`, `sec_group_id`, `active_ind`, `hidden_ind`, `login_ind`, `real_name`, `user_email`, `user_phone`, `user_address`, `comments`, `created_date`, `updated_date`) VALUES (`pvusername`, `pvuserpass`, `pvsec_group_id`, `pvactive_ind`, `pvhidden_ind`, `pvlogin_ind`, `pvreal_name`, `pvuser_email`, `pvuser_phone`, `pvuser_address`, `pvcomments`, `pvcreated_date`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `user_sec` (`id`, `username`, `userpass`, `sec_group_id`, `active_ind`, `hidden_ind`, `login_ind`, `real_name`, `user_email`, `user_phone`, `user_address`, `comments`, `created_date`, `updated_date`) VALUES (`pvid`, `pvusername`, `pvuserpass`, `pvsec_group_id`, `pvactive_ind`, `pvhidden_ind`, `pvlogin_ind`, `pvreal_name`, `pvuser_email`, `pvuser_phone`, `pvuser_address`, `pvcomments`, `pvcreated_date`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `last_login_date` = IF(VALUES(`login_ind`) = 'Y' AND IFNULL(`login_ind`, 'N') <> 'Y', NOW(), `last_login_date`), `login_address` = IF(VALUES(`login_ind`) = 'Y', IF(IFNULL(`login_ind`, 'N') <> 'Y', vAddress, `login_address`), NULL), `username` = VALUES(`username`), `userpass` = VALUES(`userpass`), `sec_group_id` = VALUES(`sec_group_id`), `active_ind` = VALUES(`active_ind`), `hidden_ind` = VALUES(`hidden_ind`), `login_ind` = VALUES(`login_ind`), `real_name` = VALUES(`real_name`), `user_email` = VALUES(`user_email`), `user_phone` = VALUES(`user_phone`), `user_address` = VALUES(`user_address`), `comments` = VALUES(`comments`), `created_date` = VALUES(`created_date`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `user_sec` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
