DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnMetaData`;
CREATE PROCEDURE `sp_SYS_GetColumnMetaData`(IN `pvWorkspaceTypeId` VARCHAR(4000), IN `pvProfessional` VARCHAR(4000), IN `pvProcessType` VARCHAR(4000))
BEGIN
  SELECT `id`, `tname`, `cname`, `ColumnDisplayName`, `column_type_id`, `column_type_name`, `column_display_type_id`, `data_length`, `width_px`, `width_inch`, `allow_null_ind`, `record_usage_id`, `criteria_type_name`, `criteria_type_id`, `area_id`, `area_name`
    FROM `sys_column_meta_data`;
END;
