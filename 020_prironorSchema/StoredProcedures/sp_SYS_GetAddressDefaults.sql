DROP PROCEDURE IF EXISTS `sp_SYS_GetAddressDefaults`;
CREATE PROCEDURE `sp_SYS_GetAddressDefaults`()
BEGIN
  SELECT `city_id`, `state_id`, `county_id`, `country_id`, `address_type_id`, `hmphcd`
    FROM `sys_address_defaults`;
END;
