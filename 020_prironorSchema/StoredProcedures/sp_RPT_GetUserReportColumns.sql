DROP PROCEDURE IF EXISTS `sp_RPT_GetUserReportColumns`;
CREATE PROCEDURE `sp_RPT_GetUserReportColumns`(IN `pvReport_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `udf_report_id`, `column_id`, `table_column_name`, `column_alias`, `column_display_type_id`, `heading_name`, `column_level`, `column_order`, `column_width`, `hide_column_ind`, `hide_heading_ind`, `pre_text`, `post_text`, `calculation_type_id`, `group_ind`, `font_name`, `font_height`, `font_color`, `back_color`, `bold_ind`, `italic_ind`, `underline_ind`, `strikeout_ind`, `case_id`, `alignment_id`, `sort_level_id`, `sort_level_name`, `sort_descending_ind`, `expression_string`
    FROM `rpt_user_report_column`;
END;
