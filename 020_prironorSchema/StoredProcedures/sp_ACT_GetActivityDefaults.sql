DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityDefaults`;
CREATE PROCEDURE `sp_ACT_GetActivityDefaults`()
BEGIN
  SELECT `act_type_id`, `act_capacity`, `enforce_dates_ind`, `act_overbook_ind`, `attendance_exempt_ind`
    FROM `act_activity_defaults`;
END;
