DROP PROCEDURE IF EXISTS `sp_LST_GetAttendanceStatuses`;
CREATE PROCEDURE `sp_LST_GetAttendanceStatuses`()
BEGIN
  SELECT `id`, `status`, `attendee_ind`, `default_ind`
    FROM `lst_attendance_status`;
END;
