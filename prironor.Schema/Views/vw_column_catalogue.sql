-- Every column the view editor, the searches, the reports, import and merge fields offer: the
-- built-in column metadata, and the custom fields defined for members (record usage 1) and groups
-- (record usage 2), each in its sys_custom_field_data slot (cf_value_NN: the definition's cname
-- when it names a slot, else its place among the definitions of its record usage).
CREATE OR REPLACE VIEW `vw_column_catalogue` AS
SELECT `id`, `tname`, `cname`, `ColumnDisplayName`, `column_type_id`, `column_display_type_id`, `data_length`, `width_px`,
       `allow_null_ind`, `record_usage_id`, `criteria_type_id`, `area_id`, `col_expr`, `import_ind`, `email_ind`, `report_ind`,
       `query_ind`, `sample_data`, 0 AS `sort_order`, 'N' AS `act_search_ind`
  FROM `sys_column_meta_data`
UNION ALL
SELECT fn_GetCustomFieldColumnId(d.`id`), 'sys_custom_field_data',
       IF(d.`cname` LIKE 'cf\_value\_%', d.`cname`,
          CONCAT('cf_value_', LPAD(ROW_NUMBER() OVER (PARTITION BY d.`record_usage_id` ORDER BY d.`id`), 2, '0'))),
       d.`display_name`, d.`column_type_id`, d.`column_display_type_id`, d.`data_length`, 100,
       d.`allow_null_ind`, d.`record_usage_id`, d.`criteria_type_id`, IF(d.`record_usage_id` = 1, 37, 15), NULL,
       d.`import_ind`, d.`email_ind`, d.`report_ind`, d.`query_ind`, NULL, d.`sort_order`, d.`act_search_ind`
  FROM `lst_custom_field_definition` d
 WHERE d.`record_usage_id` IN (1, 2);
