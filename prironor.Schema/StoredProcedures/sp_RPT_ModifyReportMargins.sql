DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportMargins`;
CREATE PROCEDURE `sp_RPT_ModifyReportMargins`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvreport_id` INT, IN `pvuser_sec_id` INT, IN `pvmargin_left` DOUBLE, IN `pvmargin_right` DOUBLE, IN `pvmargin_top` DOUBLE, IN `pvmargin_bottom` DOUBLE, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report_margins` (`report_id`, `user_sec_id`, `margin_left`, `margin_right`, `margin_top`, `margin_bottom`, `updated_date`) VALUES (`pvreport_id`, `pvuser_sec_id`, `pvmargin_left`, `pvmargin_right`, `pvmargin_top`, `pvmargin_bottom`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report_margins` (`id`, `report_id`, `user_sec_id`, `margin_left`, `margin_right`, `margin_top`, `margin_bottom`, `updated_date`) VALUES (`pvid`, `pvreport_id`, `pvuser_sec_id`, `pvmargin_left`, `pvmargin_right`, `pvmargin_top`, `pvmargin_bottom`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `report_id` = VALUES(`report_id`), `user_sec_id` = VALUES(`user_sec_id`), `margin_left` = VALUES(`margin_left`), `margin_right` = VALUES(`margin_right`), `margin_top` = VALUES(`margin_top`), `margin_bottom` = VALUES(`margin_bottom`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report_margins` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
