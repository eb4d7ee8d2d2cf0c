DROP PROCEDURE IF EXISTS `sp_RPT_GetCustomReportByName`;
CREATE PROCEDURE `sp_RPT_GetCustomReportByName`(IN `pvReport_Name` VARCHAR(255))
BEGIN
  SELECT `id`, `report_name`, `active_title`, `report_type_id`, `workspace_type_id`, `search_type_id`, `class_name`, `system_ind`, `custom_ind`, `user_ind`, `udf_format_id`, `udf_format_units`, `udf_option_set`, `udf_paper_kind`, `udf_orientation`, `last_run_date`, `last_run_by_user_id`, `my_favorite`, `settings_export_key`, `report_title`
    FROM `rpt_custom_report`
   WHERE (`pvReport_Name` IS NULL OR `report_name` = `pvReport_Name`);
END;
