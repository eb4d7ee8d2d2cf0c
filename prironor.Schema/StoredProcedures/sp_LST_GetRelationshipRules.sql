DROP PROCEDURE IF EXISTS `sp_LST_GetRelationshipRules`;
CREATE PROCEDURE `sp_LST_GetRelationshipRules`()
BEGIN
  SELECT `id`, `rule_name`
    FROM `lst_relationship_rules`;
END;
