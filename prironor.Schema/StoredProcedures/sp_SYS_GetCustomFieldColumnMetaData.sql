DROP PROCEDURE IF EXISTS `sp_SYS_GetCustomFieldColumnMetaData`;
CREATE PROCEDURE `sp_SYS_GetCustomFieldColumnMetaData`(IN `pvWorkspace_Id` INT)
BEGIN
  -- The custom fields of members (1) or groups (2), each with the CustomFieldDataDto property of
  -- its sys_custom_field_data slot (cf_value_NN gives CustomFieldNN) as column_alias.
  SELECT c.`id`, c.`tname`, c.`cname`, c.`ColumnDisplayName`, c.`column_type_id`, c.`column_display_type_id`, c.`data_length`,
         c.`allow_null_ind`, c.`record_usage_id`, c.`criteria_type_id`, CONCAT('CustomField', RIGHT(c.`cname`, 2)) AS `column_alias`,
         c.`ColumnDisplayName` AS `orig_display_name`, c.`act_search_ind`, c.`sort_order`
    FROM `vw_column_catalogue` c
   WHERE c.`tname` = 'sys_custom_field_data'
     AND c.`record_usage_id` = pvWorkspace_Id
   ORDER BY c.`sort_order`, c.`id`;
END;
