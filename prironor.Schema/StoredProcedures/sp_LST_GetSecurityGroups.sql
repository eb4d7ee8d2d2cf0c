DROP PROCEDURE IF EXISTS `sp_LST_GetSecurityGroups`;
CREATE PROCEDURE `sp_LST_GetSecurityGroups`()
BEGIN
  SELECT `id`, `group_name`, `description`, `updated_date`, `system_ind`
    FROM `lst_security_group`;
END;
