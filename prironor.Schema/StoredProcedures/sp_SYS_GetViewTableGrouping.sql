DROP PROCEDURE IF EXISTS `sp_SYS_GetViewTableGrouping`;
CREATE PROCEDURE `sp_SYS_GetViewTableGrouping`()
BEGIN
  -- Each view with the catalogue areas its columns come from.
  SELECT DISTINCT v.`view_name` AS `ViewName`, a.`area_name` AS `AreaName`
    FROM `sys_view` v
    JOIN `sys_view_column` vc ON vc.`view_id` = v.`id`
    JOIN `vw_column_catalogue` c ON c.`id` = vc.`column_id`
    JOIN `sys_column_areas` a ON a.`id` = c.`area_id`
   ORDER BY v.`view_name`, a.`area_name`;
END;
