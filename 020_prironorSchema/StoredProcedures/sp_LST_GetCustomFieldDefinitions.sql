DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldDefinitions`;
CREATE PROCEDURE `sp_LST_GetCustomFieldDefinitions`(IN `pvRecord_Usage` VARCHAR(4000))
BEGIN
  SELECT `id`, `cname`, `tname`, `app_type_id`, `record_usage_id`, `column_type_id`, `column_display_type_id`, `allow_null_ind`, `criteria_type_id`, `default_value`, `display_name`, `column_type_name`, `data_length`, `criteria_type_name`, `sort_order`, `import_ind`, `email_ind`, `report_ind`, `query_ind`, `act_search_ind`
    FROM `lst_custom_field_definition`;
END;
