DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceReports`;
CREATE PROCEDURE `sp_ACT_GetAttendanceReports`(IN `pvActivity_Id` INT)
BEGIN
  SELECT `id`, `act_id`, `report_id`, `report_name`, `print_checkin_ind`, `print_checkout_ind`, `active_ind`
    FROM `act_attendance_report`
   WHERE (`pvActivity_Id` IS NULL OR `act_id` = `pvActivity_Id`);
END;
