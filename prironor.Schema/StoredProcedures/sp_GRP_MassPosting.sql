DROP PROCEDURE IF EXISTS `sp_GRP_MassPosting`;
CREATE PROCEDURE `sp_GRP_MassPosting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgroup_id` INT, IN `pvupdated_date` DATETIME, IN `pvreceipt_book` VARCHAR(255), IN `pvposting_type_id` INT, IN `pvdate_posted` DATETIME, IN `pvdate_recognized` DATETIME, IN `pvamount` DECIMAL(14,4), IN `pvpayment_method_id` INT, IN `pvcheck_number` VARCHAR(255), IN `pvcomments` TEXT, IN `pvmark_printing_ind` CHAR(1), IN `pvzero_posting_type_debit` INT, IN `pvzero_posting_type_credit` INT, IN `pventry_type_id` INT, IN `pvamount_source_id` INT)
proc: BEGIN
  -- Posts the mass posting's settings to one group (the client calls it once per group) as a
  -- postings row with group_id, and returns it. Entry type 1 posts the amount the client computed,
  -- or when it sent none the amount of its source (2 posting type minimum, 3 maximum, 4/5 the
  -- group's yearly dues), signed for the posting type; entry type 2 posts what zeroes the group's
  -- balance of group dues postings (availability 4) with the zero-balance debit or credit type. A
  -- posting type that generates receipts takes the next group dues receipt number.
  DECLARE vId INT DEFAULT `pvid`;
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
     WHERE p.`group_id` = `pvgroup_id` AND t.`avail_id` = 4;
    IF vAmount = 0 THEN
      SELECT 0 AS ReturnValue, '' AS ErrorMessage, 0 AS id;
      LEAVE proc;
    END IF;
    SET vType = IF(fn_GetSignedPostingAmount(1, `pvzero_posting_type_debit`, `pvCurrentUserId`) * vAmount > 0, `pvzero_posting_type_debit`, `pvzero_posting_type_credit`);
  ELSEIF vAmount IS NULL THEN
    SET vAmount = fn_GetSignedPostingAmount(CASE
                    WHEN `pvamount_source_id` = 2 THEN (SELECT `min_amt` FROM `posting_type` WHERE `id` = vType)
                    WHEN `pvamount_source_id` = 3 THEN (SELECT `max_amt` FROM `posting_type` WHERE `id` = vType)
                    WHEN `pvamount_source_id` IN (4, 5) THEN (SELECT `yearly_dues` FROM `clubs` WHERE `id` = `pvgroup_id`) END, vType, `pvCurrentUserId`);
  END IF;
  IF vAmount IS NULL OR NOT EXISTS (SELECT 1 FROM `posting_type` WHERE `id` = vType) THEN
    SELECT 1 AS ReturnValue, 'No posting type or amount to post.' AS ErrorMessage, 0 AS id;
    LEAVE proc;
  END IF;
  IF `pventry_type_id` <> 2 AND (SELECT `gen_receipt_ind` FROM `posting_type` WHERE `id` = vType) = 'Y' THEN
    INSERT INTO `sys_receipt_id` (`id`, `current_id`) VALUES (4, 1) ON DUPLICATE KEY UPDATE `current_id` = IFNULL(`current_id`, 0) + 1;
    SET vReceipt = (SELECT `current_id` FROM `sys_receipt_id` WHERE `id` = 4);
  END IF;
  INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `print_receipt_ind`,
                          `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `group_id`)
  SELECT vType, IFNULL(`pvdate_posted`, NOW()), IFNULL(`pvdate_recognized`, `pvdate_posted`), vAmount, NULLIF(`pvpayment_method_id`, 0), `pvcheck_number`, `pvcomments`,
         IF(`pvmark_printing_ind` = 'Y', 'Y', 'N'), vReceipt, `pvreceipt_book`, t.`gen_receipt_ind`, NOW(), `pvgroup_id`
    FROM `posting_type` t WHERE t.`id` = vType;
  SET vId = LAST_INSERT_ID();
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
