DROP PROCEDURE IF EXISTS `sp_MEM_GetActivityAttendance`;
CREATE PROCEDURE `sp_MEM_GetActivityAttendance`(IN `pvCurrentUserId` VARCHAR(4000), IN `pvMember_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `attend_act_id`, `attend_member_id`, `attend_person_id`, `attend_status_id`, `attend_role_id`, `attend_comments`, `sponsor_member_id`, `sponsor_member_name`, `updated_date`, `act_name`, `act_start_date`, `attend_status_name`, `attendance_role_name`, `attend_start_date`, `attend_end_date`, `posting_balance`, `guest_count`
    FROM `act_attendance`;
END;
