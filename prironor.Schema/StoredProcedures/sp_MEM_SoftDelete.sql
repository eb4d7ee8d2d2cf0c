DROP PROCEDURE IF EXISTS `sp_MEM_SoftDelete`;
CREATE PROCEDURE `sp_MEM_SoftDelete`(IN `pvId` INT, IN `pvUpdated_Date` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- A soft delete moves the member to the "(Delete)" status, stamped with the caller's time, and
  -- records the status change.
  DECLARE vStatus INT DEFAULT fn_GetDeleteStatus();
  IF NOT ((SELECT `status_id` FROM members WHERE id = pvId) <=> vStatus) AND EXISTS (SELECT 1 FROM members WHERE id = pvId) THEN
    UPDATE members SET status_id = vStatus, updated_date = IFNULL(pvUpdated_Date, NOW()), updated_by_id = pvCurrentUserId WHERE id = pvId;
    CALL sp_MEM_AddStatusHistory(pvId, vStatus, pvUpdated_Date, pvCurrentUserId);
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
