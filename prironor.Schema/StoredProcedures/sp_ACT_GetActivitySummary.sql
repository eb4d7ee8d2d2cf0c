DROP PROCEDURE IF EXISTS `sp_ACT_GetActivitySummary`;
CREATE PROCEDURE `sp_ACT_GetActivitySummary`(IN `pvActivity_Id` INT)
BEGIN
  -- The front desk's overview of an activity. An activity keeps no dates or location of its own:
  -- its dates are those of its first check-in and its last check-out. Balances sum the activity's
  -- postings, which carry their sign (debits negative), so the total is credits plus debits.
  SELECT e.`id`, e.`act_name`, e.`act_description`,
         (SELECT MIN(a.`attend_start_date`) FROM `act_attendance` a WHERE a.`attend_act_id` = e.`id`) AS `act_start_date`,
         (SELECT MAX(IFNULL(a.`attend_end_date`, a.`attend_start_date`)) FROM `act_attendance` a WHERE a.`attend_act_id` = e.`id`) AS `act_end_date`,
         t.`activity_type_name`, CAST(NULL AS CHAR) AS `location_name`, e.`act_capacity`,
         e.`enforce_dates_ind`, e.`act_overbook_ind`, e.`attendance_exempt_ind`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
                  WHERE g.`act_id` = e.`id` AND pt.`debit_credit_ind` = 'C'), 0) AS `credit_balance`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
                  WHERE g.`act_id` = e.`id` AND pt.`debit_credit_ind` = 'D'), 0) AS `debit_balance`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g WHERE g.`act_id` = e.`id`), 0) AS `total_balance`,
         (SELECT COUNT(DISTINCT IFNULL(a.`attend_member_id`, 0), IFNULL(a.`attend_person_id`, 0)) FROM `act_attendance` a WHERE a.`attend_act_id` = e.`id`) AS `unique_attendance`,
         (SELECT COUNT(*) FROM `act_attendance` a WHERE a.`attend_act_id` = e.`id`) AS `total_attendance`,
         (SELECT COUNT(*) FROM `act_guest` g WHERE g.`act_id` = e.`id`) AS `guest_count`
    FROM `e_activity` e
    LEFT JOIN `lst_activity_type` t ON t.`id` = e.`act_type_id`
   WHERE (`pvActivity_Id` IS NULL OR e.`id` = `pvActivity_Id`);
END;
