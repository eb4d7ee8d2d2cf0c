DROP PROCEDURE IF EXISTS `sp_LST_GetSecurityGroupAreas`;
CREATE PROCEDURE `sp_LST_GetSecurityGroupAreas`()
BEGIN
  SELECT `id`, `description`, `updated_date`, `active_ind`
    FROM `lst_security_group_areas`;
END;
