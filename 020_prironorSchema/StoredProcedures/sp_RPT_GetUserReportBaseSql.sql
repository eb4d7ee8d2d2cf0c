DROP PROCEDURE IF EXISTS `sp_RPT_GetUserReportBaseSql`;
CREATE PROCEDURE `sp_RPT_GetUserReportBaseSql`(IN `pvReport_Id` VARCHAR(4000))
BEGIN
  SELECT `select_stmt`, `from_stmt`, `order_by_stmt`
    FROM `rpt_user_report_base_sql`;
END;
