DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendances`;
CREATE PROCEDURE `sp_ACT_GetAttendances`(IN `pvActivity_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `attend_act_id`, `act_name`, `attend_member_id`, `attendee_name`, `attend_role_id`, `attendance_role_name`, `attend_status_id`, `attend_status_name`, `attend_start_date`, `attend_end_date`, `attend_comments`, `updated_date`
    FROM `act_attendance`;
END;
