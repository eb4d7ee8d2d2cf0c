DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceReports`;
CREATE PROCEDURE `sp_ACT_GetAttendanceReports`(IN `pvActivity_Id` INT)
BEGIN
  -- The reports an activity prints at check-in or check-out, with the report names.
  SELECT ar.`id`, ar.`act_id`, ar.`report_id`, r.`report_name`, ar.`print_checkin_ind`, ar.`print_checkout_ind`, ar.`active_ind`
    FROM `act_attendance_report` ar
    LEFT JOIN `rpt_report` r ON r.`id` = ar.`report_id`
   WHERE (`pvActivity_Id` IS NULL OR ar.`act_id` = `pvActivity_Id`)
   ORDER BY r.`report_name`, ar.`id`;
END;
