DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendees`;
CREATE PROCEDURE `sp_ACT_PreviewAttendees`(IN `pvActivity_ID` INT)
BEGIN
  -- Every attendance of the activity with the amount paid on it (the sum of its credit postings).
  SELECT fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`) AS `attendee_name`, a.`attend_start_date`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
                  WHERE g.`attendance_id` = a.`id` AND pt.`debit_credit_ind` = 'C'), 0) AS `amount`
    FROM `act_attendance` a
   WHERE a.`attend_act_id` = `pvActivity_ID`
   ORDER BY a.`attend_start_date`, a.`id`;
END;
