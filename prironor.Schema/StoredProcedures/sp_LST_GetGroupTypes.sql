DROP PROCEDURE IF EXISTS `sp_LST_GetGroupTypes`;
CREATE PROCEDURE `sp_LST_GetGroupTypes`()
BEGIN
  SELECT `id`, `club_type_name`, `default_ind`
    FROM `lst_group_type`;
END;
