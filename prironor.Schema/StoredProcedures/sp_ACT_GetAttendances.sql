DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendances`;
CREATE PROCEDURE `sp_ACT_GetAttendances`(IN `pvActivity_Id` INT)
BEGIN
  -- The attendance of one activity, with the activity, attendee, role and status names and the
  -- attendee's e-mail (the person's when a person attends, else the member's).
  SELECT a.`id`, a.`attend_act_id`, e.`act_name`, a.`attend_member_id`, a.`attend_person_id`, a.`sponsor_member_id`,
         fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`) AS `attendee_name`,
         IF(IFNULL(a.`attend_person_id`, 0) = 0, m.`email`, p.`email`) AS `attendee_email`,
         a.`attend_role_id`, r.`attendance_role_name`, a.`attend_status_id`, s.`status` AS `attend_status_name`,
         a.`attend_start_date`, a.`attend_end_date`, a.`attend_comments`, a.`updated_date`
    FROM `act_attendance` a
    LEFT JOIN `e_activity` e ON e.`id` = a.`attend_act_id`
    LEFT JOIN `members` m ON m.`id` = a.`attend_member_id`
    LEFT JOIN `persons` p ON p.`id` = a.`attend_person_id`
    LEFT JOIN `lst_attendance_role` r ON r.`id` = a.`attend_role_id`
    LEFT JOIN `lst_attendance_status` s ON s.`id` = a.`attend_status_id`
   WHERE a.`attend_act_id` = `pvActivity_Id`
   ORDER BY a.`attend_start_date`, a.`id`;
END;
