DROP PROCEDURE IF EXISTS `sp_LST_GetCities`;
CREATE PROCEDURE `sp_LST_GetCities`()
BEGIN
  SELECT `id`, `city_name`, `default_ind`
    FROM `lst_city`;
END;
