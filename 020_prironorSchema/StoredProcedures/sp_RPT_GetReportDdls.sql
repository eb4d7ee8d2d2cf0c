DROP PROCEDURE IF EXISTS `sp_RPT_GetReportDdls`;
CREATE PROCEDURE `sp_RPT_GetReportDdls`(IN `pvCriteria_Key` TEXT, IN `pvReport_Id` VARCHAR(4000), IN `pvLast_Run_By_User_Id` VARCHAR(4000), IN `pvLast_Run_Date` VARCHAR(4000))
BEGIN
  SELECT `id`, `criteria_key`, `seq`, `union_type`, `select_stmt`, `from_stmt`, `where_stmt`, `group_by_stmt`, `order_by_stmt`, `protected_ind`
    FROM `rpt_report_ddl`
   WHERE (`pvCriteria_Key` IS NULL OR `criteria_key` = `pvCriteria_Key`);
END;
