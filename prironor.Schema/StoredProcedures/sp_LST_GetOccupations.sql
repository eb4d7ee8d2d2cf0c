DROP PROCEDURE IF EXISTS `sp_LST_GetOccupations`;
CREATE PROCEDURE `sp_LST_GetOccupations`()
BEGIN
  SELECT `id`, `occupation_name`, `default_ind`
    FROM `lst_occupation`;
END;
