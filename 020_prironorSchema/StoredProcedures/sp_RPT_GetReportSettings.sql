DROP PROCEDURE IF EXISTS `sp_RPT_GetReportSettings`;
CREATE PROCEDURE `sp_RPT_GetReportSettings`(IN `pvReport_Id` INT, IN `pvUser_Sec_Id` INT)
BEGIN
  SELECT `id`, `report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `sql_statement`, `order_by`, `updated_date`
    FROM `rpt_report_setting`
   WHERE (`pvReport_Id` IS NULL OR `report_id` = `pvReport_Id`)
     AND (`pvUser_Sec_Id` IS NULL OR `user_sec_id` = `pvUser_Sec_Id`);
END;
