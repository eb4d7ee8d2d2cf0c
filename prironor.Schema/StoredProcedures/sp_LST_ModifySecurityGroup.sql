DROP PROCEDURE IF EXISTS `sp_LST_ModifySecurityGroup`;
CREATE PROCEDURE `sp_LST_ModifySecurityGroup`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgroup_name` VARCHAR(25), IN `pvdescription` VARCHAR(100), IN `pvupdated_date` DATETIME, IN `pvsystem_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_security_group` (`group_name`, `description`, `updated_date`, `system_ind`) VALUES (`pvgroup_name`, `pvdescription`, `pvupdated_date`, `pvsystem_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_security_group` (`id`, `group_name`, `description`, `updated_date`, `system_ind`) VALUES (`pvid`, `pvgroup_name`, `pvdescription`, `pvupdated_date`, `pvsystem_ind`)
      ON DUPLICATE KEY UPDATE `group_name` = VALUES(`group_name`), `description` = VALUES(`description`), `updated_date` = VALUES(`updated_date`), `system_ind` = VALUES(`system_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_security_group` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
