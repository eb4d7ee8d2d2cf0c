DROP PROCEDURE IF EXISTS `sp_SYS_StartupProcessDriver`;
CREATE PROCEDURE `sp_SYS_StartupProcessDriver`(IN `pvToday` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- Daily start-up work: expired record locks are released.
  DELETE FROM sys_record_lock WHERE locked_on < pvToday - INTERVAL 1 DAY;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
