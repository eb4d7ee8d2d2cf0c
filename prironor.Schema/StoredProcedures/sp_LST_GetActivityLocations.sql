DROP PROCEDURE IF EXISTS `sp_LST_GetActivityLocations`;
CREATE PROCEDURE `sp_LST_GetActivityLocations`()
BEGIN
  SELECT l.`id`, l.`loc_name`, l.`loc_code`, t.`location_type_name`, l.`loc_description`, l.`loc_comments`, l.`loc_active_ind`, l.`loc_type_id`
    FROM `lst_activity_location` l
    LEFT JOIN `lst_location_type` t ON t.`id` = l.`loc_type_id`;
END;
