DROP PROCEDURE IF EXISTS `sp_LST_MergeListRecords`;
CREATE PROCEDURE `sp_LST_MergeListRecords`(IN `pvCurrentUserId` INT, IN `pvOldId` INT, IN `pvNewId` INT, IN `pvSystemListId` INT)
BEGIN
  -- The records that point at the old list entry are moved to the new one, and the old entry goes.
  DECLARE vTable VARCHAR(64);
  DECLARE vColumn VARCHAR(64);
  SELECT table_name, column_name INTO vTable, vColumn FROM lst_system_list_definitions WHERE id = pvSystemListId;
  IF vTable IS NOT NULL THEN
    SET @sql = CONCAT('UPDATE members SET ', vColumn, ' = ? WHERE ', vColumn, ' = ?');
    PREPARE stmt FROM @sql;
    EXECUTE stmt USING pvNewId, pvOldId;
    DEALLOCATE PREPARE stmt;
    SET @sql = CONCAT('DELETE FROM ', vTable, ' WHERE id = ?');
    PREPARE stmt FROM @sql;
    EXECUTE stmt USING pvOldId;
    DEALLOCATE PREPARE stmt;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
