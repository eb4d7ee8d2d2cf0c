DROP PROCEDURE IF EXISTS `sp_SYS_GetQueryCriteria`;
CREATE PROCEDURE `sp_SYS_GetQueryCriteria`(IN `pvQuery_Id` INT)
BEGIN
  SELECT `id`, `query_id`, `sequence`, `lparen`, `column_id`, `column_name`, `column_display_name`, `operator`, `data_value`, `data_value_display`, `rparen`, `boolean_operator`
    FROM `sys_query_criteria`
   WHERE (`pvQuery_Id` IS NULL OR `query_id` = `pvQuery_Id`);
END;
