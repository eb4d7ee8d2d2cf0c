DROP PROCEDURE IF EXISTS `sp_LST_GetPostingTypes`;
CREATE PROCEDURE `sp_LST_GetPostingTypes`(IN `pvAvail_Id` INT)
BEGIN
  -- 0 (or NULL) asks for every posting type; another value for those of that availability.
  SELECT p.`id`, p.`post_type`, CASE p.`debit_credit_ind` WHEN 'D' THEN 'Debit' WHEN 'C' THEN 'Credit' ELSE '(Any)' END AS `debit_credit_name`, p.`debit_credit_ind`, a.`display_name` AS `avail_name`,
         p.`min_amt`, p.`max_amt`, p.`default_amt`, p.`gen_receipt_ind`, p.`default_ind`, p.`active_ind`, p.`updated_date`, p.`avail_id`
    FROM `posting_type` p
    LEFT JOIN `lst_posting_availability_types` a ON a.`id` = p.`avail_id`
   WHERE (`pvAvail_Id` IS NULL OR `pvAvail_Id` = 0 OR p.`avail_id` = `pvAvail_Id`);
END;
