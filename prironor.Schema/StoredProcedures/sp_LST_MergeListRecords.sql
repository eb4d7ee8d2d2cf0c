DROP PROCEDURE IF EXISTS `sp_LST_MergeListRecords`;
CREATE PROCEDURE `sp_LST_MergeListRecords`(IN `pvCurrentUserId` INT, IN `pvOldId` INT, IN `pvNewId` INT, IN `pvSystemListId` INT)
BEGIN
  -- The records that point at the old list entry are moved to the new one, and the old entry goes.
  -- lst_system_list_column names every column that holds an entry of the list (SystemListEnum id).
  DECLARE vTable VARCHAR(64);
  DECLARE vRefTable VARCHAR(64);
  DECLARE vRefColumn VARCHAR(64);
  DECLARE vDone INT DEFAULT 0;
  DECLARE cRefs CURSOR FOR
    SELECT c.table_name, c.column_name
      FROM lst_system_list_column c
      JOIN information_schema.columns i ON i.table_schema = DATABASE() AND i.table_name = c.table_name AND i.column_name = c.column_name
      JOIN information_schema.tables t ON t.table_schema = DATABASE() AND t.table_name = c.table_name AND t.table_type = 'BASE TABLE'
     WHERE c.list_id = pvSystemListId;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET vDone = 1;
  SELECT table_name INTO vTable FROM lst_system_list_definitions WHERE id = pvSystemListId;
  SET vDone = 0;
  IF vTable IS NULL OR pvOldId = pvNewId THEN
    SELECT 1 AS ReturnValue, 'The list cannot be merged.' AS ErrorMessage;
  ELSE
    OPEN cRefs;
    refs: LOOP
      FETCH cRefs INTO vRefTable, vRefColumn;
      IF vDone = 1 THEN LEAVE refs; END IF;
      SET @sql = CONCAT('UPDATE `', vRefTable, '` SET `', vRefColumn, '` = ? WHERE `', vRefColumn, '` = ?');
      PREPARE stmt FROM @sql;
      EXECUTE stmt USING pvNewId, pvOldId;
      DEALLOCATE PREPARE stmt;
    END LOOP;
    CLOSE cRefs;
    SET @sql = CONCAT('DELETE FROM `', vTable, '` WHERE id = ?');
    PREPARE stmt FROM @sql;
    EXECUTE stmt USING pvOldId;
    DEALLOCATE PREPARE stmt;
    SELECT 0 AS ReturnValue, '' AS ErrorMessage;
  END IF;
END;
