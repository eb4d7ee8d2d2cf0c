DROP PROCEDURE IF EXISTS `sp_SYS_GetColumnMetaData`;
CREATE PROCEDURE `sp_SYS_GetColumnMetaData`(IN `pvWorkspaceTypeId` INT, IN `pvProfessional` INT, IN `pvProcessType` INT)
BEGIN
  -- The column catalogue (built-in columns and custom fields) for a workspace's list, as the areas
  -- reachable from it say (sys_column_areas.workspace_list; 0 or none: every workspace), and for
  -- the feature asking (ColumnDetailProcessType: 1 import, 2 e-mail and documents, 3 reports,
  -- 4 views and searches, 5 user report columns; 0 or none: every column), by area and name.
  DECLARE vWs INT DEFAULT IFNULL(pvWorkspaceTypeId, 0);
  DECLARE vProcess INT DEFAULT IFNULL(pvProcessType, 0);
  DECLARE vListWs INT;
  SET vListWs = CASE WHEN vWs IN (1, 102, 104) THEN 1 WHEN vWs IN (2, 103, 105) THEN 2 WHEN vWs IN (3, 106) THEN 3 ELSE vWs END;

  SELECT c.`id`, c.`tname`, c.`cname`, c.`ColumnDisplayName`, c.`column_type_id`,
         CASE c.`column_type_id` WHEN 1 THEN 'Text' WHEN 2 THEN 'DateTime' WHEN 3 THEN 'Date' WHEN 4 THEN 'Number'
              WHEN 5 THEN 'Decimal' WHEN 6 THEN 'Time' WHEN 7 THEN 'Currency' END AS `column_type_name`,
         c.`column_display_type_id`, c.`data_length`, c.`width_px`, ROUND(c.`width_px` / 96, 2) AS `width_inch`,
         c.`allow_null_ind`, c.`record_usage_id`,
         CASE WHEN c.`criteria_type_id` IN (5, 10, 13) THEN 'Date' WHEN c.`criteria_type_id` IN (3, 4) THEN 'Yes/No'
              WHEN c.`criteria_type_id` = 1 THEN 'Text' WHEN c.`criteria_type_id` >= 100 THEN 'List' ELSE 'Number' END AS `criteria_type_name`,
         c.`criteria_type_id`, c.`area_id`, a.`area_name`
    FROM `vw_column_catalogue` c
    JOIN `sys_column_areas` a ON a.`id` = c.`area_id`
   WHERE (vListWs = 0 OR FIND_IN_SET(vListWs, a.`workspace_list`) > 0)
     AND (vProcess = 0
          OR (vProcess = 1 AND c.`import_ind` = 'Y')
          OR (vProcess = 2 AND c.`email_ind` = 'Y')
          OR (vProcess IN (3, 5) AND c.`report_ind` = 'Y')
          OR (vProcess = 4 AND c.`query_ind` = 'Y'))
   ORDER BY a.`area_name`, c.`ColumnDisplayName`;
END;
