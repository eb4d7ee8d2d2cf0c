DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceForRecord`;
CREATE PROCEDURE `sp_ACT_GetAttendanceForRecord`(IN `pvActivity_Id` VARCHAR(4000), IN `pvMember_Id` VARCHAR(4000), IN `pvPerson_Id` VARCHAR(4000), IN `pvIsHideClosed` VARCHAR(4000))
BEGIN
  SELECT `id`, `act_name`, `attend_act_id`, `attend_member_id`, `attend_person_id`, `attend_status_id`, `attend_role_id`, `sponsor_member_id`, `sponsor_member_name`, `updated_date`, `act_start_date`, `attendee_email`, `attendee_name`, `attend_start_date`, `attend_end_date`, `guest_count`, `attendance_role_name`, `attend_status_name`, `posting_balance`, `attend_comments`
    FROM `act_attendance`;
END;
