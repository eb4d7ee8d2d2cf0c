DROP PROCEDURE IF EXISTS `sp_LST_GetCompoundingPeriods`;
CREATE PROCEDURE `sp_LST_GetCompoundingPeriods`()
BEGIN
  SELECT `id`, `period_name`, `default_ind`
    FROM `lst_compounding_periods`;
END;
