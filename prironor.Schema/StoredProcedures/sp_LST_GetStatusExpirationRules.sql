DROP PROCEDURE IF EXISTS `sp_LST_GetStatusExpirationRules`;
CREATE PROCEDURE `sp_LST_GetStatusExpirationRules`()
BEGIN
  SELECT `id`, `rule_description`, `rule_code`, `default_ind`
    FROM `lst_status_expiration_rules`;
END;
