DROP PROCEDURE IF EXISTS `sp_LST_GetAttendanceRoles`;
CREATE PROCEDURE `sp_LST_GetAttendanceRoles`()
BEGIN
  SELECT `id`, `attendance_role_name`, `default_ind`
    FROM `lst_attendance_role`;
END;
