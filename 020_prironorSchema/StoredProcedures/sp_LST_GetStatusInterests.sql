DROP PROCEDURE IF EXISTS `sp_LST_GetStatusInterests`;
CREATE PROCEDURE `sp_LST_GetStatusInterests`()
BEGIN
  SELECT `statusname`, `annual_percent`, `compounding_period_name`, `current_thru`, `posting_type_name`, `id`, `status_id`, `compounding_period_id`, `accrual_day`, `accrual_month`, `accrual_month_name`, `last_posted`, `min_amount`, `posting_type_id`, `post_comment`
    FROM `lst_status_interest`;
END;
