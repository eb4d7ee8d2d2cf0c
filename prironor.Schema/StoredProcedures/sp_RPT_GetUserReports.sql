DROP PROCEDURE IF EXISTS `sp_RPT_GetUserReports`;
CREATE PROCEDURE `sp_RPT_GetUserReports`()
BEGIN
  SELECT `id`, `report_name`, `report_title`, `report_type_id`, `workspace_type_id`, `active_ind`, `format_id`, `paper_kind`, `format_units`, `orientation`, `margin_top`, `margin_bottom`, `margin_left`, `margin_right`, `option_set`, `last_run_date`, `last_run_by_user_id`
    FROM `rpt_user_report`;
END;
