DROP PROCEDURE IF EXISTS `sp_SYS_GetCustomFieldsWouldTruncate`;
CREATE PROCEDURE `sp_SYS_GetCustomFieldsWouldTruncate`(IN `pvTable_Name` VARCHAR(64), IN `pvColumn_Name` VARCHAR(64), IN `pvField_Length` INT)
BEGIN
  SET @vFieldLength = `pvField_Length`;
  SET @vSql = CONCAT('SELECT COUNT(*) FROM `', REPLACE(`pvTable_Name`, '`', '``'), '` WHERE CHAR_LENGTH(`', REPLACE(`pvColumn_Name`, '`', '``'), '`) > ?');
  PREPARE vStmt FROM @vSql;
  EXECUTE vStmt USING @vFieldLength;
  DEALLOCATE PREPARE vStmt;
END;
