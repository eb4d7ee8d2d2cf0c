DROP PROCEDURE IF EXISTS `sp_LST_GetStatusAutopostTypes`;
CREATE PROCEDURE `sp_LST_GetStatusAutopostTypes`()
BEGIN
  SELECT `id`, `type_description`, `default_ind`
    FROM `lst_status_autopost_types`;
END;
