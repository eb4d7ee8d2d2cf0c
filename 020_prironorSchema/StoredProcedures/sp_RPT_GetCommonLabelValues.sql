DROP PROCEDURE IF EXISTS `sp_RPT_GetCommonLabelValues`;
CREATE PROCEDURE `sp_RPT_GetCommonLabelValues`()
BEGIN
  SELECT `alt_name_cards_ind`, `alt_name_labels_ind`, `alt_name_general_ind`, `extra_info_type_id`, `extra_info_text`
    FROM `rpt_common_label_values`;
END;
