DROP PROCEDURE IF EXISTS `sp_SYS_ClearGeneralFlags`;
CREATE PROCEDURE `sp_SYS_ClearGeneralFlags`(IN `pvCurrentUserId` INT)
BEGIN
  -- Clears the general flag on every member.
  UPDATE members SET flag = 'N', updated_by_id = pvCurrentUserId, updated_date = NOW() WHERE flag = 'Y';
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
