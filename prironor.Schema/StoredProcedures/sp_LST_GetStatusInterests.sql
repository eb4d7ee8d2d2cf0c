DROP PROCEDURE IF EXISTS `sp_LST_GetStatusInterests`;
CREATE PROCEDURE `sp_LST_GetStatusInterests`()
BEGIN
  SELECT s.`statusname`, i.`annual_percent`, c.`period_name` AS `compounding_period_name`, i.`current_thru`, p.`post_type` AS `posting_type_name`, i.`id`, i.`status_id`, i.`compounding_period_id`, i.`accrual_day`, i.`accrual_month`,
         IF(i.`accrual_month` BETWEEN 1 AND 12, DATE_FORMAT(MAKEDATE(2000, 1) + INTERVAL (i.`accrual_month` - 1) MONTH, '%M'), NULL) AS `accrual_month_name`, i.`last_posted`, i.`min_amount`, i.`posting_type_id`, i.`post_comment`
    FROM `lst_status_interest` i
    LEFT JOIN `lst_status` s ON s.`id` = i.`status_id`
    LEFT JOIN `lst_compounding_periods` c ON c.`id` = i.`compounding_period_id`
    LEFT JOIN `posting_type` p ON p.`id` = i.`posting_type_id`;
END;
