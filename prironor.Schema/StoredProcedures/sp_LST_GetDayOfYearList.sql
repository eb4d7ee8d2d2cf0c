DROP PROCEDURE IF EXISTS `sp_LST_GetDayOfYearList`;
CREATE PROCEDURE `sp_LST_GetDayOfYearList`()
BEGIN
  SELECT `day_of_year`, `month_name`, `month_name_abbr`, `month_text`, `month_of_year`, `day_text`, `day_of_month`
    FROM `lst_day_of_year_list`;
END;
