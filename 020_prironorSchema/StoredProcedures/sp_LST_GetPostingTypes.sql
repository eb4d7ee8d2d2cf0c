DROP PROCEDURE IF EXISTS `sp_LST_GetPostingTypes`;
CREATE PROCEDURE `sp_LST_GetPostingTypes`(IN `pvAvail_Id` INT)
BEGIN
  SELECT `id`, `post_type`, `debit_credit_name`, `debit_credit_ind`, `avail_name`, `min_amt`, `max_amt`, `default_amt`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`, `avail_id`
    FROM `posting_type`
   WHERE (`pvAvail_Id` IS NULL OR `avail_id` = `pvAvail_Id`);
END;
