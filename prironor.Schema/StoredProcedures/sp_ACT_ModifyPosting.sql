DROP PROCEDURE IF EXISTS `sp_ACT_ModifyPosting`;
CREATE PROCEDURE `sp_ACT_ModifyPosting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvposting_type_id` INT, IN `pvdate_posted` DATETIME, IN `pvdate_recognized` DATETIME, IN `pvamount` DECIMAL(14,4), IN `pvmethod_id` INT, IN `pvcheck_number` VARCHAR(255), IN `pvcomments` TEXT, IN `pvprivate_comments` TEXT, IN `pvprint_receipt_ind` VARCHAR(255), IN `pvreceipt_nbr` INT, IN `pvreceipt_book` VARCHAR(255), IN `pvupdated_date` DATETIME, IN `pvact_id` INT, IN `pvattendance_id` INT, IN `pvmember_id` INT)
BEGIN
  -- An activity posting lives in postings with the activity and attendance ids, under the member
  -- of the attendance when none is given, so the member's postings, receipts and deposits see it.
  -- Whether it gets a receipt follows its posting type.
  DECLARE vId INT DEFAULT NULL;
  DECLARE vMemberId INT DEFAULT NULL;
  DECLARE vGenReceipt CHAR(1) DEFAULT NULL;
  SET vId = `pvid`;
  SET vMemberId = IFNULL(`pvmember_id`, (SELECT `attend_member_id` FROM `act_attendance` WHERE `id` = `pvattendance_id`));
  SET vGenReceipt = (SELECT `gen_receipt_ind` FROM `posting_type` WHERE `id` = `pvposting_type_id`);
  IF pvAction = 1 THEN
    INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `private_comments`, `print_receipt_ind`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `act_id`, `attendance_id`, `member_id`) VALUES (`pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvmethod_id`, `pvcheck_number`, `pvcomments`, `pvprivate_comments`, `pvprint_receipt_ind`, `pvreceipt_nbr`, `pvreceipt_book`, vGenReceipt, `pvupdated_date`, `pvact_id`, `pvattendance_id`, vMemberId);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `postings` (`id`, `posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `private_comments`, `print_receipt_ind`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `act_id`, `attendance_id`, `member_id`) VALUES (`pvid`, `pvposting_type_id`, `pvdate_posted`, `pvdate_recognized`, `pvamount`, `pvmethod_id`, `pvcheck_number`, `pvcomments`, `pvprivate_comments`, `pvprint_receipt_ind`, `pvreceipt_nbr`, `pvreceipt_book`, vGenReceipt, `pvupdated_date`, `pvact_id`, `pvattendance_id`, vMemberId)
      ON DUPLICATE KEY UPDATE `posting_type_id` = VALUES(`posting_type_id`), `date_posted` = VALUES(`date_posted`), `date_recognized` = VALUES(`date_recognized`), `amount` = VALUES(`amount`), `method_id` = VALUES(`method_id`), `check_number` = VALUES(`check_number`), `comments` = VALUES(`comments`), `private_comments` = VALUES(`private_comments`), `print_receipt_ind` = VALUES(`print_receipt_ind`), `receipt_nbr` = VALUES(`receipt_nbr`), `receipt_book` = VALUES(`receipt_book`), `gen_receipt_ind` = VALUES(`gen_receipt_ind`), `updated_date` = VALUES(`updated_date`), `act_id` = VALUES(`act_id`), `attendance_id` = VALUES(`attendance_id`), `member_id` = VALUES(`member_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `postings` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
