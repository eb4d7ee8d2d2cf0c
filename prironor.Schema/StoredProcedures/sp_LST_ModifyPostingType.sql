DROP PROCEDURE IF EXISTS `sp_LST_ModifyPostingType`;
CREATE PROCEDURE `sp_LST_ModifyPostingType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvpost_type` VARCHAR(20), IN `pvdebit_credit_ind` VARCHAR(255), IN `pvmin_amt` DECIMAL(14,4), IN `pvmax_amt` DECIMAL(14,4), IN `pvdefault_amt` DECIMAL(14,4), IN `pvgen_receipt_ind` CHAR(1), IN `pvdefault_ind` CHAR(1), IN `pvactive_ind` CHAR(1), IN `pvupdated_date` DATETIME, IN `pvavail_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `posting_type` (`post_type`, `debit_credit_ind`, `min_amt`, `max_amt`, `default_amt`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`, `avail_id`) VALUES (`pvpost_type`, `pvdebit_credit_ind`, `pvmin_amt`, `pvmax_amt`, `pvdefault_amt`, `pvgen_receipt_ind`, `pvdefault_ind`, `pvactive_ind`, `pvupdated_date`, `pvavail_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `posting_type` (`id`, `post_type`, `debit_credit_ind`, `min_amt`, `max_amt`, `default_amt`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`, `avail_id`) VALUES (`pvid`, `pvpost_type`, `pvdebit_credit_ind`, `pvmin_amt`, `pvmax_amt`, `pvdefault_amt`, `pvgen_receipt_ind`, `pvdefault_ind`, `pvactive_ind`, `pvupdated_date`, `pvavail_id`)
      ON DUPLICATE KEY UPDATE `post_type` = VALUES(`post_type`), `debit_credit_ind` = VALUES(`debit_credit_ind`), `min_amt` = VALUES(`min_amt`), `max_amt` = VALUES(`max_amt`), `default_amt` = VALUES(`default_amt`), `gen_receipt_ind` = VALUES(`gen_receipt_ind`), `default_ind` = VALUES(`default_ind`), `active_ind` = VALUES(`active_ind`), `updated_date` = VALUES(`updated_date`), `avail_id` = VALUES(`avail_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `posting_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
