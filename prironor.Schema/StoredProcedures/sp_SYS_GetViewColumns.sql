DROP PROCEDURE IF EXISTS `sp_SYS_GetViewColumns`;
CREATE PROCEDURE `sp_SYS_GetViewColumns`(IN `pvView_Id` INT)
BEGIN
  -- The columns of a view, with what the column catalogue says of each (type, display type,
  -- criteria type, area, original name) and column_alias ColumnNN, NN being the column's place by
  -- column_order: the WorkspaceListDto property sp_SYS_GetWorkspaceList fills for it.
  SELECT vc.`id`, vc.`view_id`, vc.`column_id`,
         CONCAT('Column', LPAD(ROW_NUMBER() OVER (PARTITION BY vc.`view_id` ORDER BY vc.`column_order`, vc.`id`) - 1, 2, '0')) AS `column_alias`,
         c.`column_type_id`,
         CASE c.`column_type_id` WHEN 1 THEN 'Text' WHEN 2 THEN 'DateTime' WHEN 3 THEN 'Date' WHEN 4 THEN 'Number'
              WHEN 5 THEN 'Decimal' WHEN 6 THEN 'Time' WHEN 7 THEN 'Currency' END AS `column_type_name`,
         c.`column_display_type_id`, c.`criteria_type_id`, a.`area_name`, c.`ColumnDisplayName` AS `orig_display_name`,
         IFNULL(NULLIF(vc.`display_name`, ''), c.`ColumnDisplayName`) AS `display_name`,
         vc.`column_order`, vc.`column_width`, vc.`alignment_id`, vc.`case_id`, vc.`sort_level_id`,
         sl.`display_name` AS `sort_level_name`, vc.`sort_descending_ind`, vc.`hide_column_ind`, vc.`hide_heading_ind`,
         vc.`searchable_ind`, vc.`pre_text`, vc.`post_text`
    FROM `sys_view_column` vc
    LEFT JOIN `vw_column_catalogue` c ON c.`id` = vc.`column_id`
    LEFT JOIN `sys_column_areas` a ON a.`id` = c.`area_id`
    LEFT JOIN `lst_sort_levels` sl ON sl.`id` = vc.`sort_level_id`
   WHERE (`pvView_Id` IS NULL OR vc.`view_id` = `pvView_Id`)
   ORDER BY vc.`view_id`, vc.`column_order`, vc.`id`;
END;
