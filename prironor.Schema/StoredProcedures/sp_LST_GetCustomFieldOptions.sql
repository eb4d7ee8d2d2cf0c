DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldOptions`;
CREATE PROCEDURE `sp_LST_GetCustomFieldOptions`(IN `pvCf_Column_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `cf_column_id`, `list_value`, `sort_order`, `default_ind`
    FROM `lst_custom_field_option`
   WHERE `cf_column_id` = `pvCf_Column_Id`
   ORDER BY `sort_order`, `id`;
END;
