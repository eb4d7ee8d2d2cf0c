DROP PROCEDURE IF EXISTS `sp_LST_GetReferences`;
CREATE PROCEDURE `sp_LST_GetReferences`()
BEGIN
  SELECT `id`, `reference_name`, `default_ind`
    FROM `lst_reference`;
END;
