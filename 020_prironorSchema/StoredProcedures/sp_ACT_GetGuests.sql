DROP PROCEDURE IF EXISTS `sp_ACT_GetGuests`;
CREATE PROCEDURE `sp_ACT_GetGuests`(IN `pvActivity_Id` INT, IN `pvAttendance_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `act_id`, `guest_of_attendance_id`, `guest_name`, `guest_address`, `guest_hmphone`, `guest_gender_id`, `guest_gender_name`, `guest_comments`, `updated_date`, `guest_email`
    FROM `act_guest`
   WHERE (`pvActivity_Id` IS NULL OR `act_id` = `pvActivity_Id`);
END;
