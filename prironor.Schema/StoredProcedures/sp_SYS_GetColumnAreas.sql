DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnAreas`;
CREATE PROCEDURE `sp_SYS_GetColumnAreas`(IN `pvProfessional` INT)
BEGIN
  -- The areas of the column catalogue (ColumnAreaTable), by name.
  SELECT `id`, `area_name`
    FROM `sys_column_areas`
   ORDER BY `area_name`;
END;
