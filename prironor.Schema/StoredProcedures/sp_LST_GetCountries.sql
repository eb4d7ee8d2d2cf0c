DROP PROCEDURE IF EXISTS `sp_LST_GetCountries`;
CREATE PROCEDURE `sp_LST_GetCountries`()
BEGIN
  SELECT c.`id`, c.`country_name`, c.`country_abbr`, c.`address_format_id`, IFNULL(f.`format_name`, c.`address_format_name`) AS `address_format_name`, c.`default_ind`
    FROM `lst_country` c
    LEFT JOIN `lst_address_format` f ON f.`id` = c.`address_format_id`
   ORDER BY c.`country_name`;
END;
