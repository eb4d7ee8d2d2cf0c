DROP PROCEDURE IF EXISTS `sp_LST_GetMemberNames`;
CREATE PROCEDURE `sp_LST_GetMemberNames`()
BEGIN
  SELECT `id`, `full_name`
    FROM `lst_member_names`;
END;
