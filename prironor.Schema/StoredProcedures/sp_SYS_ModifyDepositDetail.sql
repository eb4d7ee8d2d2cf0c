DROP PROCEDURE IF EXISTS `sp_SYS_ModifyDepositDetail`;
CREATE PROCEDURE `sp_SYS_ModifyDepositDetail`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdeposit_id` INT, IN `pvposting_id` INT, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_deposit_detail` (`deposit_id`, `posting_id`, `updated_date`) VALUES (`pvdeposit_id`, `pvposting_id`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_deposit_detail` (`id`, `deposit_id`, `posting_id`, `updated_date`) VALUES (`pvid`, `pvdeposit_id`, `pvposting_id`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `deposit_id` = VALUES(`deposit_id`), `posting_id` = VALUES(`posting_id`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_deposit_detail` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
