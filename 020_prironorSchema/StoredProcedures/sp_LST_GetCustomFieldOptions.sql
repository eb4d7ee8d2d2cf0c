DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldOptions`;
CREATE PROCEDURE `sp_LST_GetCustomFieldOptions`(IN `pvCf_Column_Id` VARCHAR(4000))
BEGIN
  SELECT `list_value`, `default_ind`
    FROM `lst_custom_field_options`;
END;
