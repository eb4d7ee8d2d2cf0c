DROP PROCEDURE IF EXISTS `sp_MEM_SoftDelete`;
CREATE PROCEDURE `sp_MEM_SoftDelete`(IN `pvId` INT, IN `pvUpdated_Date` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- A soft delete moves the member to the "(Delete)" status.
  UPDATE members SET status_id = fn_GetDeleteStatus(), updated_date = NOW(), updated_by_id = pvCurrentUserId WHERE id = pvId;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
