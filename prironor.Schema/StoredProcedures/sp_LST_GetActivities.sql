DROP PROCEDURE IF EXISTS `sp_LST_GetActivities`;
CREATE PROCEDURE `sp_LST_GetActivities`()
BEGIN
  -- The activities for the pick lists. An activity keeps no start or end date, so none is given
  -- and no attendance date is held to a range.
  SELECT `id`, `act_name`, CAST(NULL AS DATETIME) AS `act_start_Date`, CAST(NULL AS DATETIME) AS `act_end_Date`, `enforce_dates_ind`
    FROM `e_activity`
   ORDER BY `act_name`, `id`;
END;
