DROP PROCEDURE IF EXISTS `sp_SYS_ModifyAddress`;
CREATE PROCEDURE `sp_SYS_ModifyAddress`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvrecord_id` INT, IN `pvworkspace_type_id` INT, IN `pvaddress_type_id` INT, IN `pvaddress` VARCHAR(255), IN `pvcity_id` INT, IN `pvstate_id` INT, IN `pvcounty_id` INT, IN `pvcountry_id` INT, IN `pvzip` VARCHAR(255), IN `pvhmphone` VARCHAR(255), IN `pvhmphcd` INT, IN `pvcurrent_ind` CHAR(1), IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_address` (`record_id`, `workspace_type_id`, `address_type_id`, `address`, `city_id`, `state_id`, `county_id`, `country_id`, `zip`, `hmphone`, `hmphcd`, `current_ind`, `updated_date`) VALUES (`pvrecord_id`, `pvworkspace_type_id`, `pvaddress_type_id`, `pvaddress`, `pvcity_id`, `pvstate_id`, `pvcounty_id`, `pvcountry_id`, `pvzip`, `pvhmphone`, `pvhmphcd`, `pvcurrent_ind`, NOW());
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_address` (`id`, `record_id`, `workspace_type_id`, `address_type_id`, `address`, `city_id`, `state_id`, `county_id`, `country_id`, `zip`, `hmphone`, `hmphcd`, `current_ind`, `updated_date`) VALUES (`pvid`, `pvrecord_id`, `pvworkspace_type_id`, `pvaddress_type_id`, `pvaddress`, `pvcity_id`, `pvstate_id`, `pvcounty_id`, `pvcountry_id`, `pvzip`, `pvhmphone`, `pvhmphcd`, `pvcurrent_ind`, NOW())
      ON DUPLICATE KEY UPDATE `record_id` = VALUES(`record_id`), `workspace_type_id` = VALUES(`workspace_type_id`), `address_type_id` = VALUES(`address_type_id`), `address` = VALUES(`address`), `city_id` = VALUES(`city_id`), `state_id` = VALUES(`state_id`), `county_id` = VALUES(`county_id`), `country_id` = VALUES(`country_id`), `zip` = VALUES(`zip`), `hmphone` = VALUES(`hmphone`), `hmphcd` = VALUES(`hmphcd`), `current_ind` = VALUES(`current_ind`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_address` WHERE `id` = `pvid`;
  END IF;
  -- A record with seasonal addresses keeps the one whose date range holds today as its current one.
  CALL sp_SYS_SetSeasonalAddresses(NOW(), vId);
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
