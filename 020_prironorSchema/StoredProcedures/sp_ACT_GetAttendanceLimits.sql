DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceLimits`;
CREATE PROCEDURE `sp_ACT_GetAttendanceLimits`(IN `pvActivityId` INT)
BEGIN
  SELECT `id`, `act_id`, `status_id`, `statusname`, `attendance_limit`
    FROM `act_attendance_limit`
   WHERE (`pvActivityId` IS NULL OR `act_id` = `pvActivityId`);
END;
