DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceReports`;
CREATE PROCEDURE `sp_ACT_GetAttendanceReports`(IN `pvActivity_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `act_id`, `report_id`, `report_name`, `print_checkin_ind`, `print_checkout_ind`, `active_ind`
    FROM `act_attendance_report`;
END;
