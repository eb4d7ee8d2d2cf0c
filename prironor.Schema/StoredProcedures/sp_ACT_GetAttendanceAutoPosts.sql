DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceAutoPosts`;
CREATE PROCEDURE `sp_ACT_GetAttendanceAutoPosts`(IN `pvActivityId` INT)
BEGIN
  -- The automatic postings of an activity, with the attendance status, posting type and payment
  -- method names of their lists.
  SELECT ap.`id`, ap.`act_id`, ap.`status_id`, ap.`posting_type_id`, ap.`check_number`, ap.`method_id`, ap.`comments`,
         s.`status` AS `statusname`, IFNULL(pt.`post_type`, ap.`posting_type_name`) AS `posting_type_name`, ap.`amount`,
         pm.`method_name`, ap.`optional_ind`, ap.`active_ind`
    FROM `act_attendance_auto_post` ap
    LEFT JOIN `lst_attendance_status` s ON s.`id` = ap.`status_id`
    LEFT JOIN `posting_type` pt ON pt.`id` = ap.`posting_type_id`
    LEFT JOIN `lst_payment_method_type` pm ON pm.`id` = ap.`method_id`
   WHERE (`pvActivityId` IS NULL OR ap.`act_id` = `pvActivityId`)
   ORDER BY s.`status`, ap.`id`;
END;
