DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnAreas`;
CREATE PROCEDURE `sp_SYS_GetColumnAreas`(IN `pvProfessional` VARCHAR(4000))
BEGIN
  SELECT `id`, `area_name`
    FROM `sys_column_areas`;
END;
