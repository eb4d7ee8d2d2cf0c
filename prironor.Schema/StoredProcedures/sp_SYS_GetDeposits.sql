DROP PROCEDURE IF EXISTS `sp_SYS_GetDeposits`;
CREATE PROCEDURE `sp_SYS_GetDeposits`()
BEGIN
  SELECT `id`, `deposit_number`, `deposit_date`, `amount`, `updated_date`
    FROM `sys_deposit`;
END;
