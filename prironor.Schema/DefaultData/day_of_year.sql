-- One row per day of a leap year (2000), so that 29 February has its day number 60.
REPLACE INTO `lst_day_of_year_list` (`day_of_year`, `month_name`, `month_name_abbr`, `month_text`, `month_of_year`, `day_text`, `day_of_month`)
WITH RECURSIVE `d` (`n`) AS (SELECT 1 UNION ALL SELECT `n` + 1 FROM `d` WHERE `n` < 366)
SELECT `n`, DATE_FORMAT(MAKEDATE(2000, `n`), '%M'), DATE_FORMAT(MAKEDATE(2000, `n`), '%b'), DATE_FORMAT(MAKEDATE(2000, `n`), '%m'),
       MONTH(MAKEDATE(2000, `n`)), DAYOFMONTH(MAKEDATE(2000, `n`)), DAYOFMONTH(MAKEDATE(2000, `n`))
  FROM `d`;
