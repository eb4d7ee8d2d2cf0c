DROP PROCEDURE IF EXISTS `sp_RPT_ModifyUserReport`;
CREATE PROCEDURE `sp_RPT_ModifyUserReport`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvreport_name` VARCHAR(255), IN `pvreport_title` VARCHAR(255), IN `pvreport_type_id` INT, IN `pvworkspace_type_id` INT, IN `pvactive_ind` CHAR(1), IN `pvformat_id` INT, IN `pvpaper_kind` VARCHAR(255), IN `pvformat_units` VARCHAR(255), IN `pvorientation` VARCHAR(255), IN `pvmargin_top` DECIMAL(14,4), IN `pvmargin_bottom` DECIMAL(14,4), IN `pvmargin_left` DECIMAL(14,4), IN `pvmargin_right` DECIMAL(14,4), IN `pvoption_set` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  -- A user report is listed and run with the other reports (sp_RPT_GetReports, ReportDto): its
  -- row in rpt_report shares its id and carries its name, type and page settings, the default
  -- settings panel and its title setting (user 0), which holds the default title.
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report` (`system_ind`, `custom_ind`, `user_ind`, `my_favorite`) VALUES ('N', 'N', 'Y', 'N');
    SET vId = LAST_INSERT_ID();
    INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `order_by`)
      VALUES (vId, 0, 'SetTitle', 4, 1, 0);
    INSERT INTO `rpt_user_report` (`id`, `report_name`, `report_title`, `report_type_id`, `workspace_type_id`, `active_ind`, `format_id`, `paper_kind`, `format_units`, `orientation`, `margin_top`, `margin_bottom`, `margin_left`, `margin_right`, `option_set`) VALUES (vId, `pvreport_name`, `pvreport_title`, `pvreport_type_id`, `pvworkspace_type_id`, `pvactive_ind`, `pvformat_id`, `pvpaper_kind`, `pvformat_units`, `pvorientation`, `pvmargin_top`, `pvmargin_bottom`, `pvmargin_left`, `pvmargin_right`, `pvoption_set`);
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_user_report` (`id`, `report_name`, `report_title`, `report_type_id`, `workspace_type_id`, `active_ind`, `format_id`, `paper_kind`, `format_units`, `orientation`, `margin_top`, `margin_bottom`, `margin_left`, `margin_right`, `option_set`) VALUES (`pvid`, `pvreport_name`, `pvreport_title`, `pvreport_type_id`, `pvworkspace_type_id`, `pvactive_ind`, `pvformat_id`, `pvpaper_kind`, `pvformat_units`, `pvorientation`, `pvmargin_top`, `pvmargin_bottom`, `pvmargin_left`, `pvmargin_right`, `pvoption_set`)
      ON DUPLICATE KEY UPDATE `report_name` = VALUES(`report_name`), `report_title` = VALUES(`report_title`), `report_type_id` = VALUES(`report_type_id`), `workspace_type_id` = VALUES(`workspace_type_id`), `active_ind` = VALUES(`active_ind`), `format_id` = VALUES(`format_id`), `paper_kind` = VALUES(`paper_kind`), `format_units` = VALUES(`format_units`), `orientation` = VALUES(`orientation`), `margin_top` = VALUES(`margin_top`), `margin_bottom` = VALUES(`margin_bottom`), `margin_left` = VALUES(`margin_left`), `margin_right` = VALUES(`margin_right`), `option_set` = VALUES(`option_set`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_user_report` WHERE `id` = `pvid`;
    DELETE FROM `rpt_user_report_column` WHERE `udf_report_id` = `pvid`;
    DELETE FROM `rpt_report_setting` WHERE `report_id` = `pvid`;
    DELETE FROM `rpt_report` WHERE `id` = `pvid` AND `user_ind` = 'Y';
  END IF;
  IF pvAction IN (1, 2) THEN
    INSERT INTO `rpt_report` (`id`, `system_ind`, `custom_ind`, `user_ind`, `my_favorite`) VALUES (vId, 'N', 'N', 'Y', 'N')
      ON DUPLICATE KEY UPDATE `user_ind` = 'Y';
    UPDATE `rpt_report`
       SET `report_name` = `pvreport_name`, `active_title` = IFNULL(NULLIF(`pvreport_title`, ''), `pvreport_name`), `report_type_id` = `pvreport_type_id`,
           `workspace_type_id` = `pvworkspace_type_id`, `udf_format_id` = `pvformat_id`, `udf_format_units` = `pvformat_units`, `udf_option_set` = `pvoption_set`,
           `udf_paper_kind` = `pvpaper_kind`, `udf_orientation` = `pvorientation`, `settings_export_key` = 'RptSetDefault'
     WHERE `id` = vId;
    UPDATE `rpt_report_setting` SET `current_value` = IFNULL(NULLIF(`pvreport_title`, ''), `pvreport_name`)
     WHERE `report_id` = vId AND `user_sec_id` = 0 AND `report_object_name` = 'SetTitle';
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
