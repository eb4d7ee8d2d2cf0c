DROP PROCEDURE IF EXISTS `sp_SYS_ClearReceiptFlags`;
CREATE PROCEDURE `sp_SYS_ClearReceiptFlags`(IN `pvCurrentUserId` INT)
BEGIN
  DECLARE vCount INT;
  UPDATE postings SET print_receipt_ind = 'N' WHERE print_receipt_ind = 'Y';
  SET vCount = ROW_COUNT();
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vCount AS DeletedCount;
END;
