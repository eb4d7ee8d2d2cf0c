DROP PROCEDURE IF EXISTS `sp_SYS_ModifyAddressDateRange`;
CREATE PROCEDURE `sp_SYS_ModifyAddressDateRange`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvaddress_id` INT, IN `pvworkspace_type_id` INT, IN `pvfrom_day_of_year` SMALLINT, IN `pvto_day_of_year` SMALLINT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_address_date_range` (`address_id`, `workspace_type_id`, `from_day_of_year`, `to_day_of_year`) VALUES (`pvaddress_id`, `pvworkspace_type_id`, `pvfrom_day_of_year`, `pvto_day_of_year`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_address_date_range` (`id`, `address_id`, `workspace_type_id`, `from_day_of_year`, `to_day_of_year`) VALUES (`pvid`, `pvaddress_id`, `pvworkspace_type_id`, `pvfrom_day_of_year`, `pvto_day_of_year`)
      ON DUPLICATE KEY UPDATE `address_id` = VALUES(`address_id`), `workspace_type_id` = VALUES(`workspace_type_id`), `from_day_of_year` = VALUES(`from_day_of_year`), `to_day_of_year` = VALUES(`to_day_of_year`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_address_date_range` WHERE `id` = `pvid`;
  END IF;
  -- The ranges decide the current address of the address's record from today on.
  CALL sp_SYS_SetSeasonalAddresses(NOW(), `pvaddress_id`);
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
