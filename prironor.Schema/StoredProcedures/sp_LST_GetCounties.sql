DROP PROCEDURE IF EXISTS `sp_LST_GetCounties`;
CREATE PROCEDURE `sp_LST_GetCounties`()
BEGIN
  SELECT `id`, `county_name`, `default_ind`
    FROM `lst_county`;
END;
