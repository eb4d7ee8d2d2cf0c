DROP PROCEDURE IF EXISTS `sp_SYS_GetLastCriteria`;
CREATE PROCEDURE `sp_SYS_GetLastCriteria`(IN `pvUser_Sec_Id` VARCHAR(4000), IN `pvWorkspace_Type_Id` VARCHAR(4000), IN `pvReport_Id` VARCHAR(4000), IN `pvDocument_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `query_id`, `sequence`, `lparen`, `column_id`, `column_name`, `column_display_name`, `operator`, `data_value`, `data_value_display`, `rparen`, `boolean_operator`, `query_type_id`
    FROM `sys_last_criteria`;
END;
