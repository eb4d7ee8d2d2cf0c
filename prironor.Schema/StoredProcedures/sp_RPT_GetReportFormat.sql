DROP PROCEDURE IF EXISTS `sp_RPT_GetReportFormat`;
CREATE PROCEDURE `sp_RPT_GetReportFormat`(IN `pvFormat_Id` INT)
BEGIN
  SELECT `id`, `format_name`, `label_type_id`, `format_units`, `paper_kind`, `landscape_ind`, `paper_width`, `paper_height`, `margin_top`, `margin_side`, `gap_horizontal`, `gap_vertical`, `detail_width`, `detail_height`, `column_count`, `row_count`, `max_label_lines`, `active_ind`, `default_ind`, `additional_description`
    FROM `rpt_report_format`
   WHERE (`pvFormat_Id` IS NULL OR `id` = `pvFormat_Id`);
END;
