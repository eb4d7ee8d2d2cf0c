DROP PROCEDURE IF EXISTS `sp_LST_GetRelativeDates`;
CREATE PROCEDURE `sp_LST_GetRelativeDates`()
BEGIN
  SELECT `id`, `relative_date_code`, `relative_date_name`, `date_range_ind`
    FROM `lst_relative_dates`
   ORDER BY `id`;
END;
