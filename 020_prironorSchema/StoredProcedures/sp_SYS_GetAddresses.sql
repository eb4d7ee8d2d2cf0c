DROP PROCEDURE IF EXISTS `sp_SYS_GetAddresses`;
CREATE PROCEDURE `sp_SYS_GetAddresses`(IN `pvRecord_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `record_id`, `workspace_type_id`, `address_type_id`, `address_type_name`, `address`, `city_id`, `state_id`, `county_id`, `country_id`, `zip`, `hmphone`, `hmphcd`, `current_ind`, `updated_date`
    FROM `sys_address`
   WHERE (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
