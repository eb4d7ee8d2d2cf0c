DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnSampleData`;
CREATE PROCEDURE `sp_SYS_GetColumnSampleData`(IN `pvColumnId` INT, IN `pvProfessional` VARCHAR(4000), IN `pvWorkspaceTypeId` VARCHAR(4000))
BEGIN
  SELECT `column_id`, `sample_data`
    FROM `sys_column_sample_data`
   WHERE (`pvColumnId` IS NULL OR `column_id` = `pvColumnId`);
END;
