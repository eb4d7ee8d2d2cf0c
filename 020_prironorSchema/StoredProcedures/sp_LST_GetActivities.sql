DROP PROCEDURE IF EXISTS `sp_LST_GetActivities`;
CREATE PROCEDURE `sp_LST_GetActivities`()
BEGIN
  SELECT `id`, `act_name`, `act_start_Date`, `act_end_Date`, `enforce_dates_ind`
    FROM `lst_activities`;
END;
