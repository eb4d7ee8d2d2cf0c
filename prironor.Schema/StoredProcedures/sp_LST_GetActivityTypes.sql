DROP PROCEDURE IF EXISTS `sp_LST_GetActivityTypes`;
CREATE PROCEDURE `sp_LST_GetActivityTypes`()
BEGIN
  SELECT `id`, `activity_type_name`, `default_ind`
    FROM `lst_activity_type`;
END;
