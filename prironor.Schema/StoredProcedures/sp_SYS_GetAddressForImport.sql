DROP PROCEDURE IF EXISTS `sp_SYS_GetAddressForImport`;
CREATE PROCEDURE `sp_SYS_GetAddressForImport`(IN `pvRecord_Id` INT, IN `pvWorkspace_Type_Id` INT, IN `pvAddress_Type_Id` INT)
BEGIN
  SELECT `id`, `record_id`, `workspace_type_id`, `address_type_id`, `address`, `city_id`, `state_id`, `county_id`, `country_id`, `zip`, `hmphone`, `hmphcd`, `current_ind`, `updated_date`
    FROM `sys_address`
   WHERE (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`)
     AND (`pvAddress_Type_Id` IS NULL OR `address_type_id` = `pvAddress_Type_Id`);
END;
