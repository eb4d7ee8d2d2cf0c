DROP PROCEDURE IF EXISTS `sp_SYS_GetQueryCriteria`;
CREATE PROCEDURE `sp_SYS_GetQueryCriteria`(IN `pvQuery_Id` INT)
BEGIN
  -- The criteria lines of a saved query, with the name of each line's column.
  SELECT qc.`id`, qc.`query_id`, qc.`sequence`, qc.`lparen`, qc.`column_id`, c.`cname` AS `column_name`,
         c.`ColumnDisplayName` AS `column_display_name`, qc.`operator`, qc.`data_value`, qc.`data_value_display`,
         qc.`rparen`, qc.`boolean_operator`
    FROM `sys_query_criteria` qc
    LEFT JOIN `vw_column_catalogue` c ON c.`id` = qc.`column_id`
   WHERE (`pvQuery_Id` IS NULL OR qc.`query_id` = `pvQuery_Id`)
   ORDER BY qc.`query_id`, qc.`sequence`, qc.`id`;
END;
