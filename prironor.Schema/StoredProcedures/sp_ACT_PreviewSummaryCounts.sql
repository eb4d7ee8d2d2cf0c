DROP PROCEDURE IF EXISTS `sp_ACT_PreviewSummaryCounts`;
CREATE PROCEDURE `sp_ACT_PreviewSummaryCounts`(IN `pvActivity_ID` INT)
BEGIN
  -- Capacity (null when unlimited), head count, posting balance, guests and the number of days
  -- from the first to the last check-in (null before the first).
  DECLARE vDays BIGINT DEFAULT NULL;
  SELECT DATEDIFF(MAX(`attend_start_date`), MIN(`attend_start_date`)) + 1 INTO vDays
    FROM `act_attendance` WHERE `attend_act_id` = `pvActivity_ID`;
  SELECT CAST(NULLIF(e.`act_capacity`, 0) AS SIGNED) AS `capacity`,
         (SELECT COUNT(*) FROM `act_attendance` a WHERE a.`attend_act_id` = e.`id`) AS `headcount`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g WHERE g.`act_id` = e.`id`), 0) AS `balance`,
         (SELECT COUNT(*) FROM `act_guest` g WHERE g.`act_id` = e.`id`) AS `guest_count`,
         vDays AS `days`
    FROM `e_activity` e
   WHERE e.`id` = `pvActivity_ID`;
END;
