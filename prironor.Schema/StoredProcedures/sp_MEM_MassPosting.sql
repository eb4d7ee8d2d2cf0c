DROP PROCEDURE IF EXISTS `sp_MEM_MassPosting`;
CREATE PROCEDURE `sp_MEM_MassPosting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvmember_id` INT, IN `pvmember_name` VARCHAR(255), IN `pvupdated_date` DATETIME, IN `pvid` INT, IN `pvavailability_type_id` INT, IN `pvreceipt_book` VARCHAR(255), IN `pventry_type_id` INT, IN `pvdate_posted` DATETIME, IN `pvdate_recognized` DATETIME, IN `pvposting_type_id` INT, IN `pvstatus_source_id` INT, IN `pvstatus_id` INT, IN `pvupdate_status_ind` CHAR(1), IN `pvamount_source_id` INT, IN `pvamount` DECIMAL(14,4), IN `pvpayment_method_id` INT, IN `pvcheck_number` VARCHAR(255), IN `pvnew_start_date` DATETIME, IN `pvnew_end_date` DATETIME, IN `pvcomments` TEXT, IN `pvmark_printing_ind` CHAR(1), IN `pvzero_posting_type_debit` INT, IN `pvzero_posting_type_credit` INT)
proc: BEGIN
  -- Posts the mass posting's settings to one member (the client calls it once per member) and
  -- returns the new postings row. Entry type 1 posts the amount the client computed, or when it
  -- sent none the amount of its source (2 posting type minimum, 3 maximum, 4 yearly dues of the
  -- chosen status, 5 of the member's status), signed for the posting type; entry type 2 posts
  -- what zeroes the member's balance of the availability's postings with the zero-balance debit or
  -- credit type. A posting type that generates receipts takes the next receipt number of the
  -- availability. With update_status_ind 'Y' the member gets the posting's status (status source
  -- 1 keeps the member's, 2 is the chosen one) and the new start and end dates.
  DECLARE vId INT DEFAULT `pvid`;
  DECLARE vAvail INT DEFAULT IFNULL(NULLIF(`pvavailability_type_id`, 0), 1);
  DECLARE vOldStatus INT DEFAULT (SELECT `status_id` FROM `members` WHERE `id` = `pvmember_id`);
  DECLARE vStatus INT DEFAULT IF(`pvstatus_source_id` = 2 AND `pvstatus_id` > 0, `pvstatus_id`, (SELECT `status_id` FROM `members` WHERE `id` = `pvmember_id`));
  DECLARE vType INT DEFAULT `pvposting_type_id`;
  DECLARE vAmount DECIMAL(14,4) DEFAULT `pvamount`;
  DECLARE vReceipt INT DEFAULT NULL;
  IF pvAction = 3 THEN
    DELETE FROM `postings` WHERE `id` = `pvid`;
    SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
    LEAVE proc;
  END IF;
  IF `pventry_type_id` = 2 THEN
    SELECT -IFNULL(SUM(p.`amount`), 0) INTO vAmount
      FROM `postings` p JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
     WHERE p.`member_id` = `pvmember_id` AND t.`avail_id` = vAvail;
    IF vAmount = 0 THEN
      SELECT 0 AS ReturnValue, '' AS ErrorMessage, 0 AS id;
      LEAVE proc;
    END IF;
    SET vType = IF(fn_GetSignedPostingAmount(1, `pvzero_posting_type_debit`, `pvCurrentUserId`) * vAmount > 0, `pvzero_posting_type_debit`, `pvzero_posting_type_credit`);
  ELSEIF vAmount IS NULL THEN
    SET vAmount = fn_GetSignedPostingAmount(CASE `pvamount_source_id`
                    WHEN 2 THEN (SELECT `min_amt` FROM `posting_type` WHERE `id` = vType)
                    WHEN 3 THEN (SELECT `max_amt` FROM `posting_type` WHERE `id` = vType)
                    WHEN 4 THEN (SELECT `yearly_dues` FROM `lst_status` WHERE `id` = `pvstatus_id`)
                    WHEN 5 THEN (SELECT `yearly_dues` FROM `lst_status` WHERE `id` = vStatus) END, vType, `pvCurrentUserId`);
  END IF;
  IF vAmount IS NULL OR NOT EXISTS (SELECT 1 FROM `posting_type` WHERE `id` = vType) THEN
    SELECT 1 AS ReturnValue, 'No posting type or amount to post.' AS ErrorMessage, 0 AS id;
    LEAVE proc;
  END IF;
  IF `pventry_type_id` <> 2 AND (SELECT `gen_receipt_ind` FROM `posting_type` WHERE `id` = vType) = 'Y' THEN
    INSERT INTO `sys_receipt_id` (`id`, `current_id`) VALUES (vAvail, 1) ON DUPLICATE KEY UPDATE `current_id` = IFNULL(`current_id`, 0) + 1;
    SET vReceipt = (SELECT `current_id` FROM `sys_receipt_id` WHERE `id` = vAvail);
  END IF;
  INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `print_receipt_ind`,
                          `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `member_id`, `status_id`)
  SELECT vType, IFNULL(`pvdate_posted`, NOW()), IFNULL(`pvdate_recognized`, `pvdate_posted`), vAmount, NULLIF(`pvpayment_method_id`, 0), `pvcheck_number`, `pvcomments`,
         IF(`pvmark_printing_ind` = 'Y', 'Y', 'N'), vReceipt, `pvreceipt_book`, t.`gen_receipt_ind`, NOW(), `pvmember_id`, vStatus
    FROM `posting_type` t WHERE t.`id` = vType;
  SET vId = LAST_INSERT_ID();
  IF `pvupdate_status_ind` = 'Y' THEN
    UPDATE `members` SET `status_id` = vStatus, `joindate` = IFNULL(`pvnew_start_date`, `joindate`), `expiredate` = IFNULL(`pvnew_end_date`, `expiredate`),
           `updated_date` = NOW(), `updated_by_id` = `pvCurrentUserId`
     WHERE `id` = `pvmember_id`;
    IF NOT (vStatus <=> vOldStatus) THEN
      CALL sp_MEM_AddStatusHistory(`pvmember_id`, vStatus, `pvnew_start_date`, `pvCurrentUserId`);
    END IF;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
