DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldCriteriaTypes`;
CREATE PROCEDURE `sp_LST_GetCustomFieldCriteriaTypes`()
BEGIN
  SELECT `id`, `cf_style_name`, `list_ind`, `default_ind`
    FROM `lst_custom_field_criteria_types`;
END;
