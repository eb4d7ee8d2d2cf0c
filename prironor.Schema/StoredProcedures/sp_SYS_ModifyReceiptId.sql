DROP PROCEDURE IF EXISTS `sp_SYS_ModifyReceiptId`;
CREATE PROCEDURE `sp_SYS_ModifyReceiptId`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcurrent_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_receipt_id` (`current_id`) VALUES (`pvcurrent_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_receipt_id` (`id`, `current_id`) VALUES (`pvid`, `pvcurrent_id`)
      ON DUPLICATE KEY UPDATE `current_id` = VALUES(`current_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_receipt_id` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
