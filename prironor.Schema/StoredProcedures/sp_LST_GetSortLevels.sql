DROP PROCEDURE IF EXISTS `sp_LST_GetSortLevels`;
CREATE PROCEDURE `sp_LST_GetSortLevels`()
BEGIN
  SELECT `id`, `display_name`, `default_ind`
    FROM `lst_sort_levels`
   ORDER BY `id`;
END;
