DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceAutoPosts`;
CREATE PROCEDURE `sp_ACT_GetAttendanceAutoPosts`(IN `pvActivityId` INT)
BEGIN
  SELECT `id`, `act_id`, `status_id`, `posting_type_id`, `check_number`, `method_id`, `comments`, `statusname`, `posting_type_name`, `amount`, `method_name`, `optional_ind`, `active_ind`
    FROM `act_attendance_auto_post`
   WHERE (`pvActivityId` IS NULL OR `act_id` = `pvActivityId`);
END;
