DROP PROCEDURE IF EXISTS `sp_LST_GetProrateTypes`;
CREATE PROCEDURE `sp_LST_GetProrateTypes`()
BEGIN
  SELECT `id`, `display_name`, `default_ind`
    FROM `lst_prorate_types`;
END;
