DROP PROCEDURE IF EXISTS `sp_SYS_GetAddressDefaults`;
CREATE PROCEDURE `sp_SYS_GetAddressDefaults`()
BEGIN
  -- A new address's values: the default entry of each pick list (0 where a list has none) and the
  -- default home phone type.
  SELECT IFNULL((SELECT MIN(`id`) FROM `lst_city` WHERE `default_ind` = 'Y'), 0) AS `city_id`,
         IFNULL((SELECT MIN(`id`) FROM `lst_state` WHERE `default_ind` = 'Y'), 0) AS `state_id`,
         IFNULL((SELECT MIN(`id`) FROM `lst_county` WHERE `default_ind` = 'Y'), 0) AS `county_id`,
         IFNULL((SELECT MIN(`id`) FROM `lst_country` WHERE `default_ind` = 'Y'), 0) AS `country_id`,
         IFNULL((SELECT MIN(`id`) FROM `lst_address_type` WHERE `default_ind` = 'Y'), 0) AS `address_type_id`,
         IFNULL((SELECT MIN(`id`) FROM `lst_phone_type` WHERE `default_hm_ind` = 'Y'), 0) AS `hmphcd`;
END;
