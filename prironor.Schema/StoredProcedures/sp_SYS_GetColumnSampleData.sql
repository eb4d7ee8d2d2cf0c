DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnSampleData`;
CREATE PROCEDURE `sp_SYS_GetColumnSampleData`(IN `pvColumnId` INT, IN `pvProfessional` INT, IN `pvWorkspaceTypeId` INT)
BEGIN
  -- The sample value the view editor's preview shows for a catalogue column; column 0 or none:
  -- every column that has one.
  SELECT `id` AS `column_id`, `sample_data`
    FROM `sys_column_meta_data`
   WHERE `sample_data` IS NOT NULL
     AND (IFNULL(`pvColumnId`, 0) = 0 OR `id` = `pvColumnId`);
END;
