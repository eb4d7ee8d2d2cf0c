DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserPass`;
CREATE PROCEDURE `sp_SYS_ModifyUserPass`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuserpass` VARCHAR(255), IN `pvusername` VARCHAR(255), IN `pvupdated_date` DATETIME)
BEGIN
  -- A password reset writes the user's own row, the password the login reads (user_sec.userpass).
  UPDATE `user_sec`
     SET `userpass` = `pvuserpass`, `updated_date` = IFNULL(`pvupdated_date`, NOW())
   WHERE (`pvid` > 0 AND `id` = `pvid`) OR (IFNULL(`pvid`, 0) = 0 AND `username` = `pvusername`);
  IF ROW_COUNT() = 0 THEN
    SELECT 1 AS ReturnValue, 'No user to change the password of.' AS ErrorMessage, `pvid` AS id;
  ELSE
    SELECT 0 AS ReturnValue, '' AS ErrorMessage, `pvid` AS id;
  END IF;
END;
