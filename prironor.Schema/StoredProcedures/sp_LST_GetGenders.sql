DROP PROCEDURE IF EXISTS `sp_LST_GetGenders`;
CREATE PROCEDURE `sp_LST_GetGenders`()
BEGIN
  SELECT `id`, `gender_name`, `gender_abbr`, `default_ind`
    FROM `lst_gender`;
END;
