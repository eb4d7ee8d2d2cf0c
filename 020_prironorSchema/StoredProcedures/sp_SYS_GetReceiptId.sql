DROP PROCEDURE IF EXISTS `sp_SYS_GetReceiptId`;
CREATE PROCEDURE `sp_SYS_GetReceiptId`(IN `pvAvailabilityTypeId` VARCHAR(4000), IN `pvIncrement` VARCHAR(4000))
BEGIN
  SELECT `id`, `current_id`
    FROM `sys_receipt_id`;
END;
