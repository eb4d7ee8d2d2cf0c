DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityCheckInSummary`;
CREATE PROCEDURE `sp_ACT_GetActivityCheckInSummary`(IN `pvActivity_Id` VARCHAR(4000), IN `pvLimitToDate` VARCHAR(4000))
BEGIN
  SELECT `name`, `attend_start_date`, `attend_end_date`, `guest_count`, `attendance_role_name`, `attendance_status_name`, `attend_comments`, `attendance_id`, `attend_member_id`, `attend_person_id`
    FROM `act_activity_check_in_summary`;
END;
