DROP PROCEDURE IF EXISTS `sp_ACT_GetGuests`;
CREATE PROCEDURE `sp_ACT_GetGuests`(IN `pvActivity_Id` INT, IN `pvAttendance_Id` INT)
BEGIN
  -- The guests of one attendance (or of the whole activity when no attendance is given).
  SELECT g.`id`, g.`act_id`, g.`guest_of_attendance_id`, g.`guest_name`, g.`guest_address`, g.`guest_hmphone`, g.`guest_gender_id`,
         gn.`gender_name` AS `guest_gender_name`, g.`guest_comments`, g.`updated_date`, g.`guest_email`
    FROM `act_guest` g
    LEFT JOIN `lst_gender` gn ON gn.`id` = g.`guest_gender_id`
   WHERE (`pvActivity_Id` IS NULL OR g.`act_id` = `pvActivity_Id`)
     AND (`pvAttendance_Id` IS NULL OR g.`guest_of_attendance_id` = `pvAttendance_Id`)
   ORDER BY g.`guest_name`, g.`id`;
END;
