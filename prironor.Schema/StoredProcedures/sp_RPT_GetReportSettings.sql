DROP PROCEDURE IF EXISTS `sp_RPT_GetReportSettings`;
CREATE PROCEDURE `sp_RPT_GetReportSettings`(IN `pvReport_Id` INT, IN `pvUser_Sec_Id` INT)
BEGIN
  -- Each setting of the report (its own row, user 0: the type, data type, statement and order)
  -- with the user's value where the user saved one (the id of the user's row), else with the
  -- report's value and no id, a custom report's installed value (rpt_report_setting_ext) before the
  -- report's own; then the user's rows and the installed settings that the report has no row for.
  SELECT u.`id`, t.`report_id`, IFNULL(`pvUser_Sec_Id`, 0) AS `user_sec_id`, t.`report_object_name`, t.`report_object_type_id`, t.`report_object_datatype_id`,
         IF(u.`id` IS NULL, IFNULL(e.`setting_value`, t.`current_value`), u.`current_value`) AS `current_value`, t.`sql_statement`,
         IFNULL(t.`order_by`, t.`id`) AS `order_by`, u.`updated_date`
    FROM `rpt_report_setting` t
    LEFT JOIN `rpt_report_setting` u ON u.`report_id` = t.`report_id` AND u.`report_object_name` = t.`report_object_name`
                                    AND u.`user_sec_id` = `pvUser_Sec_Id` AND u.`user_sec_id` <> 0
    LEFT JOIN `rpt_report_setting_ext` e ON e.`report_id` = t.`report_id` AND e.`setting_name` = t.`report_object_name`
   WHERE t.`user_sec_id` = 0
     AND (`pvReport_Id` IS NULL OR t.`report_id` = `pvReport_Id`)
  UNION ALL
  SELECT s.`id`, s.`report_id`, s.`user_sec_id`, s.`report_object_name`, s.`report_object_type_id`, s.`report_object_datatype_id`, s.`current_value`, s.`sql_statement`, IFNULL(s.`order_by`, s.`id`), s.`updated_date`
    FROM `rpt_report_setting` s
   WHERE s.`user_sec_id` <> 0
     AND (`pvReport_Id` IS NULL OR s.`report_id` = `pvReport_Id`)
     AND (`pvUser_Sec_Id` IS NULL OR s.`user_sec_id` = `pvUser_Sec_Id`)
     AND NOT EXISTS (SELECT 1 FROM `rpt_report_setting` t WHERE t.`user_sec_id` = 0 AND t.`report_id` = s.`report_id` AND t.`report_object_name` = s.`report_object_name`)
  UNION ALL
  SELECT NULL, e.`report_id`, IFNULL(`pvUser_Sec_Id`, 0), e.`setting_name`, NULL, NULL, e.`setting_value`, NULL, e.`id`, NULL
    FROM `rpt_report_setting_ext` e
   WHERE (`pvReport_Id` IS NULL OR e.`report_id` = `pvReport_Id`)
     AND NOT EXISTS (SELECT 1 FROM `rpt_report_setting` s
                      WHERE s.`report_id` = e.`report_id` AND s.`report_object_name` = e.`setting_name`
                        AND (s.`user_sec_id` = 0 OR `pvUser_Sec_Id` IS NULL OR s.`user_sec_id` = `pvUser_Sec_Id`));
END;
