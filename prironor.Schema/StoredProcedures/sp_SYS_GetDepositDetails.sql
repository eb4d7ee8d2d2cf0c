DROP PROCEDURE IF EXISTS `sp_SYS_GetDepositDetails`;
CREATE PROCEDURE `sp_SYS_GetDepositDetails`(IN `pvDeposit_Id` INT)
BEGIN
  SELECT `id`, `deposit_id`, `posting_id`, `avail_id`, `method_id`, `date_posted`, `associated_to_name`, `posting_type_name`, `method_abbr`, `check_number`, `amount`, `comments`, `updated_date`
    FROM `sys_deposit_detail`
   WHERE (`pvDeposit_Id` IS NULL OR `deposit_id` = `pvDeposit_Id`);
END;
