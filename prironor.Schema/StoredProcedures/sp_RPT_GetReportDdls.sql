DROP PROCEDURE IF EXISTS `sp_RPT_GetReportDdls`;
CREATE PROCEDURE `sp_RPT_GetReportDdls`(IN `pvCriteria_Key` TEXT, IN `pvReport_Id` INT, IN `pvLast_Run_By_User_Id` VARCHAR(4000), IN `pvLast_Run_Date` VARCHAR(4000))
BEGIN
  -- The statements of the report's SQL saved under the criteria key, with the where clauses
  -- sp_RPT_ProcessReportCriteriaKey gave them, in statement order.
  SELECT `id`, `criteria_key`, `seq`, `union_type`, `select_stmt`, `from_stmt`, `where_stmt`, `group_by_stmt`, `order_by_stmt`, `protected_ind`
    FROM `rpt_report_ddl`
   WHERE `criteria_key` = `pvCriteria_Key`
     AND (IFNULL(`pvReport_Id`, 0) = 0 OR `report_id` IS NULL OR `report_id` = `pvReport_Id`)
   ORDER BY `seq`, `id`;
END;
