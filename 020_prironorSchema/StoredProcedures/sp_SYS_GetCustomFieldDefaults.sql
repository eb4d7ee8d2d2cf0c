DROP PROCEDURE IF EXISTS `sp_SYS_GetCustomFieldDefaults`;
CREATE PROCEDURE `sp_SYS_GetCustomFieldDefaults`(IN `pvRecordUsageId` VARCHAR(4000))
BEGIN
  SELECT `id`, `column_label`, `column_name`, `column_type_id`, `column_display_type_id`, `sequence`, `column_name_property`, `column_name_source_property`, `default_text`, `default_date`, `default_number`, `default_decimal`
    FROM `sys_custom_field_defaults`;
END;
