DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendStatusCounts`;
CREATE PROCEDURE `sp_ACT_PreviewAttendStatusCounts`(IN `pvActivity_ID` INT)
BEGIN
  -- How many of the activity's attendance rows have each attendance status.
  SELECT IFNULL(s.`status`, '(None)') AS `status`, COUNT(*) AS `count`
    FROM `act_attendance` a
    LEFT JOIN `lst_attendance_status` s ON s.`id` = a.`attend_status_id`
   WHERE a.`attend_act_id` = `pvActivity_ID`
   GROUP BY a.`attend_status_id`, s.`status`
   ORDER BY s.`status`;
END;
