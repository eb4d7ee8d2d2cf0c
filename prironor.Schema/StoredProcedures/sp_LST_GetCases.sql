DROP PROCEDURE IF EXISTS `sp_LST_GetCases`;
CREATE PROCEDURE `sp_LST_GetCases`()
BEGIN
  SELECT `id`, `display_name`, `default_ind`
    FROM `lst_cases`
   ORDER BY `id`;
END;
