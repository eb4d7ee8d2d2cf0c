DROP PROCEDURE IF EXISTS `sp_RPT_GetCommonReportValues`;
CREATE PROCEDURE `sp_RPT_GetCommonReportValues`()
BEGIN
  SELECT `organization_name`, `tag_line`, `logo_image`, `item_date1_lbl`, `item_date2_lbl`, `item_text1_lbl`, `item_text2_lbl`, `item_nbr1_lbl`, `item_nbr2_lbl`
    FROM `rpt_common_report_values`;
END;
