DROP PROCEDURE IF EXISTS `sp_GRP_ModifyPosting`;
CREATE PROCEDURE `sp_GRP_ModifyPosting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvposting_type_id` INT, IN `pvdate_posted` DATETIME, IN `pvdate_recognized` DATETIME, IN `pvamount` DECIMAL(14,4), IN `pvmethod_id` INT, IN `pvcheck_number` VARCHAR(255), IN `pvcomments` TEXT, IN `pvprivate_comments` TEXT, IN `pvprint_receipt_ind` VARCHAR(255), IN `pvreceipt_nbr` INT, IN `pvreceipt_book` VARCHAR(255), IN `pvupdated_date` DATETIME, IN `pvgroup_id` INT)
BEGIN
  -- Saves a group posting in postings; gen_receipt_ind, which the DTO does not send, follows the
  -- posting type.
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `private_comments`, `print_receipt_ind`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `group_id`) VALUES (`pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvmethod_id`, `pvcheck_number`, `pvcomments`, `pvprivate_comments`, `pvprint_receipt_ind`, `pvreceipt_nbr`, `pvreceipt_book`, (SELECT `gen_receipt_ind` FROM `posting_type` WHERE `id` = `pvposting_type_id`), `pvupdated_date`, `pvgroup_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `postings` (`id`, `posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `private_comments`, `print_receipt_ind`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `group_id`) VALUES (`pvid`, `pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvmethod_id`, `pvcheck_number`, `pvcomments`, `pvprivate_comments`, `pvprint_receipt_ind`, `pvreceipt_nbr`, `pvreceipt_book`, (SELECT `gen_receipt_ind` FROM `posting_type` WHERE `id` = `pvposting_type_id`), `pvupdated_date`, `pvgroup_id`)
      ON DUPLICATE KEY UPDATE `posting_type_id` = VALUES(`posting_type_id`), `date_posted` = VALUES(`date_posted`), `date_recognized` = VALUES(`date_recognized`), `amount` = VALUES(`amount`), `method_id` = VALUES(`method_id`), `check_number` = VALUES(`check_number`), `comments` = VALUES(`comments`), `private_comments` = VALUES(`private_comments`), `print_receipt_ind` = VALUES(`print_receipt_ind`), `receipt_nbr` = VALUES(`receipt_nbr`), `receipt_book` = VALUES(`receipt_book`), `gen_receipt_ind` = VALUES(`gen_receipt_ind`), `updated_date` = VALUES(`updated_date`), `group_id` = VALUES(`group_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `postings` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
