DROP PROCEDURE IF EXISTS `sp_RPT_GetReportMargins`;
CREATE PROCEDURE `sp_RPT_GetReportMargins`(IN `pvReport_Id` INT, IN `pvUser_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `report_id`, `user_sec_id`, `margin_left`, `margin_right`, `margin_top`, `margin_bottom`, `updated_date`
    FROM `rpt_report_margins`
   WHERE (`pvReport_Id` IS NULL OR `report_id` = `pvReport_Id`)
     AND (`pvUser_Id` IS NULL OR `user_sec_id` = `pvUser_Id`);
END;
