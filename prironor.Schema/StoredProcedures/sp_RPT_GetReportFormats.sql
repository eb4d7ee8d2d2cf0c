DROP PROCEDURE IF EXISTS `sp_RPT_GetReportFormats`;
CREATE PROCEDURE `sp_RPT_GetReportFormats`(IN `pvLabel_Type_Id` INT)
BEGIN
  -- 0 (or NULL) asks for every format; 10 labels, 11 business cards, 12 post cards.
  SELECT `id`, `format_name`, `label_type_id`, `format_units`, `paper_kind`, `landscape_ind`, `paper_width`, `paper_height`, `margin_top`, `margin_side`, `gap_horizontal`, `gap_vertical`, `detail_width`, `detail_height`, `column_count`, `row_count`, `max_label_lines`, `active_ind`, `default_ind`, `additional_description`
    FROM `rpt_report_format`
   WHERE (`pvLabel_Type_Id` IS NULL OR `pvLabel_Type_Id` = 0 OR `label_type_id` = `pvLabel_Type_Id`)
   ORDER BY `label_type_id`, `format_name`;
END;
