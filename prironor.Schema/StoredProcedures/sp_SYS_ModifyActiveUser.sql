DROP PROCEDURE IF EXISTS `sp_SYS_ModifyActiveUser`;
CREATE PROCEDURE `sp_SYS_ModifyActiveUser`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvusername` VARCHAR(255), IN `pvlast_login_date` DATETIME, IN `pvlogin_address` VARCHAR(255), IN `pvreal_name` VARCHAR(255), IN `pvuser_phone` VARCHAR(255), IN `pvuser_email` VARCHAR(255), IN `pvcomments` TEXT)
BEGIN
  -- An active user is a logged-in user_sec row. Disconnecting one (the Active Users window clears
  -- its login address, or deletes it) logs that user out, which frees the seat.
  IF (pvAction = 2 AND `pvlogin_address` IS NULL) OR pvAction = 3 THEN
    UPDATE `user_sec` SET `login_ind` = 'N', `login_address` = NULL WHERE `id` = `pvid`;
  ELSEIF pvAction = 2 THEN
    UPDATE `user_sec` SET `login_address` = `pvlogin_address` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, `pvid` AS id;
END;
