DROP PROCEDURE IF EXISTS `sp_LST_GetCountries`;
CREATE PROCEDURE `sp_LST_GetCountries`()
BEGIN
  SELECT `id`, `country_name`, `country_abbr`, `address_format_id`, `address_format_name`, `default_ind`
    FROM `lst_countries`;
END;
