DROP PROCEDURE IF EXISTS `sp_LST_GetGroupNames`;
CREATE PROCEDURE `sp_LST_GetGroupNames`()
BEGIN
  SELECT `id`, `clubname`, `default_ind`
    FROM `lst_group_names`;
END;
