DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityCheckInSummary`;
CREATE PROCEDURE `sp_ACT_GetActivityCheckInSummary`(IN `pvActivity_Id` INT, IN `pvLimitToDate` DATETIME)
BEGIN
  -- Everyone checked in to one activity (on the day pvLimitToDate when given): the front desk
  -- splits them into still checked in (no end date) and checked out.
  SELECT fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`) AS `name`,
         a.`attend_start_date`, a.`attend_end_date`, CAST(IFNULL(a.`guest_count`, 0) AS SIGNED) AS `guest_count`,
         r.`attendance_role_name`, s.`status` AS `attendance_status_name`, a.`attend_comments`,
         a.`id` AS `attendance_id`, a.`attend_member_id`, a.`attend_person_id`
    FROM `act_attendance` a
    LEFT JOIN `lst_attendance_role` r ON r.`id` = a.`attend_role_id`
    LEFT JOIN `lst_attendance_status` s ON s.`id` = a.`attend_status_id`
   WHERE a.`attend_act_id` = `pvActivity_Id`
     AND (`pvLimitToDate` IS NULL OR DATE(a.`attend_start_date`) = DATE(`pvLimitToDate`))
   ORDER BY a.`attend_start_date`, a.`id`;
END;
