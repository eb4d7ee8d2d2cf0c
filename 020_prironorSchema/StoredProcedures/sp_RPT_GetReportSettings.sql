DROP PROCEDURE IF EXISTS `sp_RPT_GetReportSettings`;
CREATE PROCEDURE `sp_RPT_GetReportSettings`(IN `pvReport_Id` INT, IN `pvUser_Sec_Id` INT)
BEGIN
  -- The user's own values, then the report's installed settings (rpt_report_setting_ext) the user
  -- has not given a value of their own; an installed setting has no id until the user saves it.
  SELECT `id`, `report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `sql_statement`, IFNULL(`order_by`, `id`) AS `order_by`, `updated_date`
    FROM `rpt_report_setting`
   WHERE (`pvReport_Id` IS NULL OR `report_id` = `pvReport_Id`)
     AND (`pvUser_Sec_Id` IS NULL OR `user_sec_id` = `pvUser_Sec_Id`)
  UNION ALL
  SELECT NULL, e.`report_id`, IFNULL(`pvUser_Sec_Id`, 0), e.`setting_name`, NULL, NULL, e.`setting_value`, NULL, e.`id`, NULL
    FROM `rpt_report_setting_ext` e
   WHERE (`pvReport_Id` IS NULL OR e.`report_id` = `pvReport_Id`)
     AND NOT EXISTS (SELECT 1 FROM `rpt_report_setting` s
                      WHERE s.`report_id` = e.`report_id` AND s.`report_object_name` = e.`setting_name`
                        AND (`pvUser_Sec_Id` IS NULL OR s.`user_sec_id` = `pvUser_Sec_Id`));
END;
