DROP PROCEDURE IF EXISTS `sp_SYS_GetRoutineMetaData`;
CREATE PROCEDURE `sp_SYS_GetRoutineMetaData`(IN `pvRoutineName` VARCHAR(64))
BEGIN
  -- A CAST of information_schema's BIGINT columns still comes back as BIGINT, so the rows pass
  -- through a table whose columns are INT, the type RoutineParameterDto reads.
  DROP TEMPORARY TABLE IF EXISTS `tmp_routine_meta_data`;
  CREATE TEMPORARY TABLE `tmp_routine_meta_data` (
    `RoutineName` VARCHAR(64),
    `ParameterName` VARCHAR(64),
    `DataType` VARCHAR(64),
    `MaxLength` INT,
    `ParameterOrder` INT,
    `ParameterMode` VARCHAR(16)
  );
  INSERT INTO `tmp_routine_meta_data`
  SELECT p.SPECIFIC_NAME,
         p.PARAMETER_NAME,
         p.DATA_TYPE,
         LEAST(IFNULL(p.CHARACTER_MAXIMUM_LENGTH, 0), 2147483647),
         p.ORDINAL_POSITION,
         p.PARAMETER_MODE
    FROM information_schema.PARAMETERS p
   WHERE p.SPECIFIC_SCHEMA = DATABASE()
     AND p.SPECIFIC_NAME = pvRoutineName
     AND p.ROUTINE_TYPE = 'PROCEDURE'
     AND p.ORDINAL_POSITION > 0;
  SELECT * FROM `tmp_routine_meta_data` ORDER BY `ParameterOrder`;
  DROP TEMPORARY TABLE `tmp_routine_meta_data`;
END;
