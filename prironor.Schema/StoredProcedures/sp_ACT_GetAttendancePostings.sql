DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendancePostings`;
CREATE PROCEDURE `sp_ACT_GetAttendancePostings`(IN `pvActivity_Id` INT, IN `pvAttendance_Id` INT)
BEGIN
  -- The postings of an activity (of one attendance when given), with the posting type and
  -- payment method names and the name of the attendee (or member) each is for.
  SELECT g.`id`, g.`posting_type_id`, pt.`post_type` AS `posting_type_name`, g.`date_posted`, g.`date_recognized`, g.`amount`,
         g.`method_id`, pm.`method_name`, g.`check_number`, g.`comments`, g.`private_comments`, g.`print_receipt_ind`, g.`receipt_nbr`,
         g.`receipt_book`, g.`gen_receipt_ind`, g.`updated_date`, g.`act_id`, g.`attendance_id`, g.`member_id`,
         IF(a.`id` IS NULL, fn_GetMemberName(g.`member_id`, fn_GetDefaultNameFormat()), fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`)) AS `associated_to_name`
    FROM `postings` g
    LEFT JOIN `act_attendance` a ON a.`id` = g.`attendance_id`
    LEFT JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
    LEFT JOIN `lst_payment_method_type` pm ON pm.`id` = g.`method_id`
   WHERE g.`act_id` = `pvActivity_Id`
     AND (`pvAttendance_Id` IS NULL OR g.`attendance_id` = `pvAttendance_Id`)
   ORDER BY g.`date_posted`, g.`id`;
END;
