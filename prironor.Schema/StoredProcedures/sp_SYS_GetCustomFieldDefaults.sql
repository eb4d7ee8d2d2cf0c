DROP PROCEDURE IF EXISTS `sp_SYS_GetCustomFieldDefaults`;
CREATE PROCEDURE `sp_SYS_GetCustomFieldDefaults`(IN `pvRecordUsageId` INT)
BEGIN
  -- The custom fields of members (1) or groups (2) with their default values. A field's slot in
  -- sys_custom_field_data (CustomFieldNN / CustomFieldNNColumn of CustomFieldDataDto) is the one its
  -- cname names (given when it was defined), else its place among the record usage's fields in the
  -- order they were defined (by id), as the column catalogue reads it. The default is offered as
  -- text, date, whole number and decimal, each where the value reads as one.
  SELECT `id`, `column_label`, `column_name`, `column_type_id`, `column_display_type_id`, `sequence`,
         CONCAT('CustomField', LPAD(`slot`, 2, '0')) AS `column_name_property`,
         CONCAT('CustomField', LPAD(`slot`, 2, '0'), 'Column') AS `column_name_source_property`,
         `default_value` AS `default_text`,
         IF(`default_value` REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}', CAST(LEFT(`default_value`, 10) AS DATE), NULL) AS `default_date`,
         IF(`default_value` REGEXP '^-?[0-9]{1,9}$', CAST(`default_value` AS SIGNED), NULL) AS `default_number`,
         IF(`default_value` REGEXP '^-?[0-9]{1,14}(\\.[0-9]+)?$', CAST(`default_value` AS DECIMAL(18,4)), NULL) AS `default_decimal`
    FROM (SELECT d.`id`, d.`display_name` AS `column_label`, d.`cname` AS `column_name`, d.`column_type_id`, d.`column_display_type_id`,
                 ROW_NUMBER() OVER (ORDER BY IFNULL(d.`sort_order`, 0), d.`id`) AS `sequence`,
                 IF(d.`cname` LIKE 'cf\_value\_%', CAST(SUBSTRING(d.`cname`, 10) AS UNSIGNED), ROW_NUMBER() OVER (ORDER BY d.`id`)) AS `slot`,
                 NULLIF(d.`default_value`, '') AS `default_value`
            FROM `lst_custom_field_definition` d
           WHERE d.`record_usage_id` = `pvRecordUsageId`) f
   ORDER BY `sequence`;
END;
