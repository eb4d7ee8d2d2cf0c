DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendRoleCounts`;
CREATE PROCEDURE `sp_ACT_PreviewAttendRoleCounts`(IN `pvActivity_ID` INT)
BEGIN
  -- How many of the activity's attendance rows have each attendance role.
  SELECT IFNULL(r.`attendance_role_name`, '(None)') AS `attendance_role_name`, COUNT(*) AS `count`
    FROM `act_attendance` a
    LEFT JOIN `lst_attendance_role` r ON r.`id` = a.`attend_role_id`
   WHERE a.`attend_act_id` = `pvActivity_ID`
   GROUP BY a.`attend_role_id`, r.`attendance_role_name`
   ORDER BY r.`attendance_role_name`;
END;
