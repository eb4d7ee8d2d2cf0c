DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendeesPaid`;
CREATE PROCEDURE `sp_ACT_PreviewAttendeesPaid`(IN `pvActivity_ID` INT)
BEGIN
  -- The attendances of the activity that have a payment (credit posting), with the amount paid.
  SELECT fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`) AS `attendee_name`, a.`attend_start_date`, SUM(g.`amount`) AS `amount`
    FROM `act_attendance` a
    JOIN `postings` g ON g.`attendance_id` = a.`id`
    JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id` AND pt.`debit_credit_ind` = 'C'
   WHERE a.`attend_act_id` = `pvActivity_ID`
   GROUP BY a.`id`, a.`attend_member_id`, a.`attend_person_id`, a.`attend_start_date`
   ORDER BY a.`attend_start_date`, a.`id`;
END;
