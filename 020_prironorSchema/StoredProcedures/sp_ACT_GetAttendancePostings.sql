DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendancePostings`;
CREATE PROCEDURE `sp_ACT_GetAttendancePostings`(IN `pvActivity_Id` INT, IN `pvAttendance_Id` INT)
BEGIN
  SELECT `id`, `posting_type_id`, `posting_type_name`, `date_posted`, `date_recognized`, `amount`, `method_id`, `method_name`, `check_number`, `comments`, `private_comments`, `print_receipt`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `act_id`, `attendance_id`, `member_id`, `associated_to_name`
    FROM `act_posting`
   WHERE (`pvActivity_Id` IS NULL OR `act_id` = `pvActivity_Id`)
     AND (`pvAttendance_Id` IS NULL OR `attendance_id` = `pvAttendance_Id`);
END;
