DROP PROCEDURE IF EXISTS `sp_GRP_MassPosting`;
CREATE PROCEDURE `sp_GRP_MassPosting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgroup_id` INT, IN `pvupdated_date` DATETIME, IN `pvreceipt_book` VARCHAR(255), IN `pvposting_type_id` INT, IN `pvdate_posted` DATETIME, IN `pvdate_recognized` DATETIME, IN `pvamount` DECIMAL(14,4), IN `pvpayment_method_id` INT, IN `pvcheck_number` VARCHAR(255), IN `pvcomments` TEXT, IN `pvmark_printing_ind` CHAR(1), IN `pvzero_posting_type_debit` INT, IN `pvzero_posting_type_credit` INT, IN `pventry_type_id` INT, IN `pvamount_source_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `grp_mass_posting` (`group_id`, `updated_date`, `receipt_book`, `posting_type_id`, `date_posted`, `date_recognized`, `amount`, `payment_method_id`, `check_number`, `comments`, `mark_printing_ind`, `zero_posting_type_debit`, `zero_posting_type_credit`, `entry_type_id`, `amount_source_id`) VALUES (`pvgroup_id`, `pvupdated_date`, `pvreceipt_book`, `pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvpayment_method_id`, `pvcheck_number`, `pvcomments`, `pvmark_printing_ind`, `pvzero_posting_type_debit`, `pvzero_posting_type_credit`, `pventry_type_id`, `pvamount_source_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `grp_mass_posting` (`id`, `group_id`, `updated_date`, `receipt_book`, `posting_type_id`, `date_posted`, `date_recognized`, `amount`, `payment_method_id`, `check_number`, `comments`, `mark_printing_ind`, `zero_posting_type_debit`, `zero_posting_type_credit`, `entry_type_id`, `amount_source_id`) VALUES (`pvid`, `pvgroup_id`, `pvupdated_date`, `pvreceipt_book`, `pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvpayment_method_id`, `pvcheck_number`, `pvcomments`, `pvmark_printing_ind`, `pvzero_posting_type_debit`, `pvzero_posting_type_credit`, `pventry_type_id`, `pvamount_source_id`)
      ON DUPLICATE KEY UPDATE `group_id` = VALUES(`group_id`), `updated_date` = VALUES(`updated_date`), `receipt_book` = VALUES(`receipt_book`), `posting_type_id` = VALUES(`posting_type_id`), `date_posted` = VALUES(`date_posted`), `date_recognized` = VALUES(`date_recognized`), `amount` = VALUES(`amount`), `payment_method_id` = VALUES(`payment_method_id`), `check_number` = VALUES(`check_number`), `comments` = VALUES(`comments`), `mark_printing_ind` = VALUES(`mark_printing_ind`), `zero_posting_type_debit` = VALUES(`zero_posting_type_debit`), `zero_posting_type_credit` = VALUES(`zero_posting_type_credit`), `entry_type_id` = VALUES(`entry_type_id`), `amount_source_id` = VALUES(`amount_source_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `grp_mass_posting` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
