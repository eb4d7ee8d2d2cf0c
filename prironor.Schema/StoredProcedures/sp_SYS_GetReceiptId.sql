DROP PROCEDURE IF EXISTS `sp_SYS_GetReceiptId`;
CREATE PROCEDURE `sp_SYS_GetReceiptId`(IN `pvAvailabilityTypeId` INT, IN `pvIncrement` TINYINT)
BEGIN
  -- The receipt counter of one posting availability type (made at 0 on first use); current_id is
  -- the last number used, so the caller's next receipt is current_id + 1. With pvIncrement that
  -- number is taken: the counter moves on in one statement, and the value before it is returned.
  DECLARE vCurrent INT DEFAULT 0;
  INSERT IGNORE INTO `sys_receipt_id` (`id`, `current_id`) VALUES (`pvAvailabilityTypeId`, 0);
  IF IFNULL(`pvIncrement`, 0) <> 0 THEN
    UPDATE `sys_receipt_id` SET `current_id` = LAST_INSERT_ID(IFNULL(`current_id`, 0) + 1) WHERE `id` = `pvAvailabilityTypeId`;
    SET vCurrent = LAST_INSERT_ID() - 1;
  ELSE
    SELECT IFNULL(`current_id`, 0) INTO vCurrent FROM `sys_receipt_id` WHERE `id` = `pvAvailabilityTypeId`;
  END IF;
  SELECT `pvAvailabilityTypeId` AS `id`, vCurrent AS `current_id`;
END;
