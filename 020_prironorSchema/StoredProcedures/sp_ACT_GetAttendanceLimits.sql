DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceLimits`;
CREATE PROCEDURE `sp_ACT_GetAttendanceLimits`(IN `pvActivityId` VARCHAR(4000))
BEGIN
  SELECT `id`, `act_id`, `status_id`, `statusname`, `attendance_limit`
    FROM `act_attendance_limit`;
END;
