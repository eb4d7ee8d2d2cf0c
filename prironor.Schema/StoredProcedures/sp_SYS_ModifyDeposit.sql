DROP PROCEDURE IF EXISTS `sp_SYS_ModifyDeposit`;
CREATE PROCEDURE `sp_SYS_ModifyDeposit`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdeposit_number` INT, IN `pvdeposit_date` DATETIME, IN `pvamount` DECIMAL(14,4), IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_deposit` (`deposit_number`, `deposit_date`, `amount`, `updated_date`) VALUES (`pvdeposit_number`, `pvdeposit_date`, `pvamount`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_deposit` (`id`, `deposit_number`, `deposit_date`, `amount`, `updated_date`) VALUES (`pvid`, `pvdeposit_number`, `pvdeposit_date`, `pvamount`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `deposit_number` = VALUES(`deposit_number`), `deposit_date` = VALUES(`deposit_date`), `amount` = VALUES(`amount`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_deposit` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
