DROP PROCEDURE IF EXISTS `sp_LST_GetActivityLocations`;
CREATE PROCEDURE `sp_LST_GetActivityLocations`()
BEGIN
  SELECT `id`, `loc_name`, `loc_code`, `location_type_name`, `loc_description`, `loc_comments`, `loc_active_ind`, `loc_type_id`
    FROM `lst_activity_location`;
END;
