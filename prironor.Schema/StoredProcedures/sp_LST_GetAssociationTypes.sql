DROP PROCEDURE IF EXISTS `sp_LST_GetAssociationTypes`;
CREATE PROCEDURE `sp_LST_GetAssociationTypes`()
BEGIN
  SELECT `id`, `relationship_type_name`, `default_ind`
    FROM `lst_association_type`;
END;
