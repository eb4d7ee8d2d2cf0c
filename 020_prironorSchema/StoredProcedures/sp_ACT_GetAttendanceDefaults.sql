DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceDefaults`;
CREATE PROCEDURE `sp_ACT_GetAttendanceDefaults`()
BEGIN
  SELECT `attend_role_id`, `attend_status_id`
    FROM `act_attendance_defaults`;
END;
