DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportSettingExt`;
CREATE PROCEDURE `sp_RPT_ModifyReportSettingExt`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvreport_id` INT, IN `pvsetting_name` VARCHAR(255), IN `pvsetting_value` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report_setting_ext` (`report_id`, `setting_name`, `setting_value`) VALUES (`pvreport_id`, `pvsetting_name`, `pvsetting_value`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report_setting_ext` (`id`, `report_id`, `setting_name`, `setting_value`) VALUES (`pvid`, `pvreport_id`, `pvsetting_name`, `pvsetting_value`)
      ON DUPLICATE KEY UPDATE `report_id` = VALUES(`report_id`), `setting_name` = VALUES(`setting_name`), `setting_value` = VALUES(`setting_value`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report_setting_ext` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
