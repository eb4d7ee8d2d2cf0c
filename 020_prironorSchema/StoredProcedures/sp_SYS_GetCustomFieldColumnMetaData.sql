DROP PROCEDURE IF EXISTS `sp_SYS_GetCustomFieldColumnMetaData`;
CREATE PROCEDURE `sp_SYS_GetCustomFieldColumnMetaData`(IN `pvWorkspace_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `tname`, `cname`, `ColumnDisplayName`, `column_type_id`, `column_display_type_id`, `data_length`, `allow_null_ind`, `record_usage_id`, `criteria_type_id`, `column_alias`, `orig_display_name`, `act_search_ind`, `sort_order`
    FROM `sys_custom_field_column_meta_data`;
END;
