DROP PROCEDURE IF EXISTS `sp_ACT_PreviewSummary`;
CREATE PROCEDURE `sp_ACT_PreviewSummary`(IN `pvActivity_ID` INT)
BEGIN
  -- The activity's first check-in and last check-out (an activity keeps no dates or location of
  -- its own), its debit and credit postings (debits are negative) and its attendance count.
  SELECT MIN(a.`attend_start_date`) AS `act_start_date`, MAX(IFNULL(a.`attend_end_date`, a.`attend_start_date`)) AS `act_end_date`,
         CAST(NULL AS CHAR) AS `loc_name`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
                  WHERE g.`act_id` = `pvActivity_ID` AND pt.`debit_credit_ind` = 'D'), 0) AS `debits`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
                  WHERE g.`act_id` = `pvActivity_ID` AND pt.`debit_credit_ind` = 'C'), 0) AS `credits`,
         COUNT(a.`id`) AS `attendance_count`
    FROM `act_attendance` a
   WHERE a.`attend_act_id` = `pvActivity_ID`;
END;
