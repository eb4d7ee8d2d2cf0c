DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldDefinitions`;
CREATE PROCEDURE `sp_LST_GetCustomFieldDefinitions`(IN `pvRecord_Usage` VARCHAR(4000))
BEGIN
  SELECT d.`id`, d.`cname`, d.`tname`, d.`app_type_id`, d.`record_usage_id`, d.`column_type_id`, d.`column_display_type_id`, d.`allow_null_ind`, d.`criteria_type_id`, d.`default_value`, d.`display_name`,
         t.`display_name` AS `column_type_name`, d.`data_length`, c.`cf_style_name` AS `criteria_type_name`, d.`sort_order`, d.`import_ind`, d.`email_ind`, d.`report_ind`, d.`query_ind`, d.`act_search_ind`
    FROM `lst_custom_field_definition` d
    LEFT JOIN `lst_custom_field_data_types` t ON t.`id` = d.`column_type_id`
    LEFT JOIN `lst_custom_field_criteria_types` c ON c.`id` = d.`criteria_type_id`
   WHERE d.`record_usage_id` = `pvRecord_Usage`
   ORDER BY d.`sort_order`, d.`id`;
END;
