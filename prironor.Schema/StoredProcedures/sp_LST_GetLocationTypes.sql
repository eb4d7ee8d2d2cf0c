DROP PROCEDURE IF EXISTS `sp_LST_GetLocationTypes`;
CREATE PROCEDURE `sp_LST_GetLocationTypes`()
BEGIN
  SELECT `id`, `location_type_name`, `default_ind`
    FROM `lst_location_type`;
END;
