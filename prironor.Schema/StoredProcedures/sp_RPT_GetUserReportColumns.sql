DROP PROCEDURE IF EXISTS `sp_RPT_GetUserReportColumns`;
CREATE PROCEDURE `sp_RPT_GetUserReportColumns`(IN `pvReport_Id` VARCHAR(4000))
BEGIN
  -- The columns of one user report, in their order; the name, alias and display type come from the
  -- column catalogue the column was picked from.
  SELECT c.`id`, c.`udf_report_id`, c.`column_id`, CONCAT(m.`tname`, '.', m.`cname`) AS `table_column_name`, CONCAT(m.`tname`, '_', m.`cname`) AS `column_alias`,
         m.`column_display_type_id`, c.`heading_name`, c.`column_level`, c.`column_order`, c.`column_width`, c.`hide_column_ind`, c.`hide_heading_ind`, c.`pre_text`, c.`post_text`,
         c.`calculation_type_id`, c.`group_ind`, c.`font_name`, c.`font_height`, c.`font_color`, c.`back_color`, c.`bold_ind`, c.`italic_ind`, c.`underline_ind`, c.`strikeout_ind`,
         c.`case_id`, c.`alignment_id`, c.`sort_level_id`, s.`display_name` AS `sort_level_name`, c.`sort_descending_ind`, c.`expression_string`
    FROM `rpt_user_report_column` c
    LEFT JOIN `sys_column_meta_data` m ON m.`id` = c.`column_id`
    LEFT JOIN `lst_sort_levels` s ON s.`id` = c.`sort_level_id`
   WHERE c.`udf_report_id` = `pvReport_Id`
   ORDER BY c.`column_level`, c.`column_order`, c.`id`;
END;
