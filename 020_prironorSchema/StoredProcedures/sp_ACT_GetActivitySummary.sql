DROP PROCEDURE IF EXISTS `sp_ACT_GetActivitySummary`;
CREATE PROCEDURE `sp_ACT_GetActivitySummary`(IN `pvActivity_Id` INT)
BEGIN
  SELECT `id`, `act_name`, `act_description`, `act_start_date`, `act_end_date`, `activity_type_name`, `location_name`, `act_capacity`, `enforce_dates_ind`, `act_overbook_ind`, `attendance_exempt_ind`, `credit_balance`, `debit_balance`, `total_balance`, `unique_attendance`, `total_attendance`, `guest_count`
    FROM `act_activity_summary`
   WHERE (`pvActivity_Id` IS NULL OR `id` = `pvActivity_Id`);
END;
