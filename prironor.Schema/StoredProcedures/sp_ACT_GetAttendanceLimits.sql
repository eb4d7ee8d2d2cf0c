DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceLimits`;
CREATE PROCEDURE `sp_ACT_GetAttendanceLimits`(IN `pvActivityId` INT)
BEGIN
  -- The attendance limits of an activity, one per attendance status, with the status names.
  SELECT l.`id`, l.`act_id`, l.`status_id`, s.`status` AS `statusname`, l.`attendance_limit`
    FROM `act_attendance_limit` l
    LEFT JOIN `lst_attendance_status` s ON s.`id` = l.`status_id`
   WHERE (`pvActivityId` IS NULL OR l.`act_id` = `pvActivityId`)
   ORDER BY s.`status`, l.`id`;
END;
