DROP PROCEDURE IF EXISTS `sp_LST_ModifyCustomFieldDefinition`;
CREATE PROCEDURE `sp_LST_ModifyCustomFieldDefinition`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvapp_type_id` INT, IN `pvrecord_usage_id` INT, IN `pvcolumn_type_id` INT, IN `pvcolumn_display_type_id` INT, IN `pvallow_null_ind` CHAR(1), IN `pvcriteria_type_id` INT, IN `pvdefault_value` TEXT, IN `pvdisplay_name` VARCHAR(50), IN `pvdata_length` INT, IN `pvsort_order` INT, IN `pvimport_ind` CHAR(1), IN `pvemail_ind` CHAR(1), IN `pvreport_ind` CHAR(1), IN `pvquery_ind` CHAR(1), IN `pvact_search_ind` CHAR(1))
BEGIN
  -- A new definition takes the lowest sys_custom_field_data slot (cf_value_NN, 40 of them) no other
  -- definition of its record usage holds, and keeps it: its cname names the slot, so a deleted
  -- definition's slot is emptied and no other field moves.
  DECLARE vId INT DEFAULT NULL;
  DECLARE vSlot INT DEFAULT NULL;
  DECLARE vCname VARCHAR(255) DEFAULT NULL;
  DECLARE vUsage INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_custom_field_definition` (`app_type_id`, `record_usage_id`, `column_type_id`, `column_display_type_id`, `allow_null_ind`, `criteria_type_id`, `default_value`, `display_name`, `data_length`, `sort_order`, `import_ind`, `email_ind`, `report_ind`, `query_ind`, `act_search_ind`) VALUES (`pvapp_type_id`, `pvrecord_usage_id`, `pvcolumn_type_id`, `pvcolumn_display_type_id`, `pvallow_null_ind`, `pvcriteria_type_id`, `pvdefault_value`, `pvdisplay_name`, `pvdata_length`, `pvsort_order`, `pvimport_ind`, `pvemail_ind`, `pvreport_ind`, `pvquery_ind`, `pvact_search_ind`);
    SET vId = LAST_INSERT_ID();
    WITH RECURSIVE n AS (SELECT 1 AS slot UNION ALL SELECT slot + 1 FROM n WHERE slot < 40)
    SELECT MIN(n.slot) INTO vSlot FROM n
     WHERE NOT EXISTS (SELECT 1 FROM `lst_custom_field_definition` d
                        WHERE d.`record_usage_id` = `pvrecord_usage_id` AND d.`id` <> vId
                          AND d.`cname` = CONCAT('cf_value_', LPAD(n.slot, 2, '0')));
    UPDATE `lst_custom_field_definition`
       SET `cname` = CONCAT('cf_value_', LPAD(vSlot, 2, '0')), `tname` = 'sys_custom_field_data'
     WHERE `id` = vId AND vSlot IS NOT NULL;
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_custom_field_definition` (`id`, `app_type_id`, `record_usage_id`, `column_type_id`, `column_display_type_id`, `allow_null_ind`, `criteria_type_id`, `default_value`, `display_name`, `data_length`, `sort_order`, `import_ind`, `email_ind`, `report_ind`, `query_ind`, `act_search_ind`) VALUES (`pvid`, `pvapp_type_id`, `pvrecord_usage_id`, `pvcolumn_type_id`, `pvcolumn_display_type_id`, `pvallow_null_ind`, `pvcriteria_type_id`, `pvdefault_value`, `pvdisplay_name`, `pvdata_length`, `pvsort_order`, `pvimport_ind`, `pvemail_ind`, `pvreport_ind`, `pvquery_ind`, `pvact_search_ind`)
      ON DUPLICATE KEY UPDATE `app_type_id` = VALUES(`app_type_id`), `record_usage_id` = VALUES(`record_usage_id`), `column_type_id` = VALUES(`column_type_id`), `column_display_type_id` = VALUES(`column_display_type_id`), `allow_null_ind` = VALUES(`allow_null_ind`), `criteria_type_id` = VALUES(`criteria_type_id`), `default_value` = VALUES(`default_value`), `display_name` = VALUES(`display_name`), `data_length` = VALUES(`data_length`), `sort_order` = VALUES(`sort_order`), `import_ind` = VALUES(`import_ind`), `email_ind` = VALUES(`email_ind`), `report_ind` = VALUES(`report_ind`), `query_ind` = VALUES(`query_ind`), `act_search_ind` = VALUES(`act_search_ind`);
  ELSEIF pvAction = 3 THEN
    SELECT `cname`, `record_usage_id` INTO vCname, vUsage FROM `lst_custom_field_definition` WHERE `id` = `pvid`;
    IF vCname REGEXP '^cf_value_[0-9]{2}$' THEN
      SET @sql = CONCAT('UPDATE `sys_custom_field_data` SET `', vCname, '` = NULL, `cf_column_', RIGHT(vCname, 2), '` = NULL WHERE `workspace_type_id` = ?');
      PREPARE stmt FROM @sql;
      EXECUTE stmt USING vUsage;
      DEALLOCATE PREPARE stmt;
    END IF;
    DELETE FROM `lst_custom_field_definition` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
