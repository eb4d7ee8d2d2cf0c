DROP PROCEDURE IF EXISTS `sp_LST_ModifyCustomFieldDefinition`;
CREATE PROCEDURE `sp_LST_ModifyCustomFieldDefinition`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvapp_type_id` INT, IN `pvrecord_usage_id` INT, IN `pvcolumn_type_id` INT, IN `pvcolumn_display_type_id` INT, IN `pvallow_null_ind` CHAR(1), IN `pvcriteria_type_id` INT, IN `pvdefault_value` TEXT, IN `pvdisplay_name` VARCHAR(50), IN `pvdata_length` INT, IN `pvsort_order` INT, IN `pvimport_ind` CHAR(1), IN `pvemail_ind` CHAR(1), IN `pvreport_ind` CHAR(1), IN `pvquery_ind` CHAR(1), IN `pvact_search_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_custom_field_definition` (`app_type_id`, `record_usage_id`, `column_type_id`, `column_display_type_id`, `allow_null_ind`, `criteria_type_id`, `default_value`, `display_name`, `data_length`, `sort_order`, `import_ind`, `email_ind`, `report_ind`, `query_ind`, `act_search_ind`) VALUES (`pvapp_type_id`, `pvrecord_usage_id`, `pvcolumn_type_id`, `pvcolumn_display_type_id`, `pvallow_null_ind`, `pvcriteria_type_id`, `pvdefault_value`, `pvdisplay_name`, `pvdata_length`, `pvsort_order`, `pvimport_ind`, `pvemail_ind`, `pvreport_ind`, `pvquery_ind`, `pvact_search_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_custom_field_definition` (`id`, `app_type_id`, `record_usage_id`, `column_type_id`, `column_display_type_id`, `allow_null_ind`, `criteria_type_id`, `default_value`, `display_name`, `data_length`, `sort_order`, `import_ind`, `email_ind`, `report_ind`, `query_ind`, `act_search_ind`) VALUES (`pvid`, `pvapp_type_id`, `pvrecord_usage_id`, `pvcolumn_type_id`, `pvcolumn_display_type_id`, `pvallow_null_ind`, `pvcriteria_type_id`, `pvdefault_value`, `pvdisplay_name`, `pvdata_length`, `pvsort_order`, `pvimport_ind`, `pvemail_ind`, `pvreport_ind`, `pvquery_ind`, `pvact_search_ind`)
      ON DUPLICATE KEY UPDATE `app_type_id` = VALUES(`app_type_id`), `record_usage_id` = VALUES(`record_usage_id`), `column_type_id` = VALUES(`column_type_id`), `column_display_type_id` = VALUES(`column_display_type_id`), `allow_null_ind` = VALUES(`allow_null_ind`), `criteria_type_id` = VALUES(`criteria_type_id`), `default_value` = VALUES(`default_value`), `display_name` = VALUES(`display_name`), `data_length` = VALUES(`data_length`), `sort_order` = VALUES(`sort_order`), `import_ind` = VALUES(`import_ind`), `email_ind` = VALUES(`email_ind`), `report_ind` = VALUES(`report_ind`), `query_ind` = VALUES(`query_ind`), `act_search_ind` = VALUES(`act_search_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_custom_field_definition` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
