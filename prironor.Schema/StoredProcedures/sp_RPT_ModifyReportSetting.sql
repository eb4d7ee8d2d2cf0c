DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportSetting`;
CREATE PROCEDURE `sp_RPT_ModifyReportSetting`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvreport_id` INT, IN `pvuser_sec_id` INT, IN `pvreport_object_name` VARCHAR(255), IN `pvreport_object_type_id` INT, IN `pvreport_object_datatype_id` INT, IN `pvcurrent_value` TEXT, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `updated_date`) VALUES (`pvreport_id`, `pvuser_sec_id`, `pvreport_object_name`, `pvreport_object_type_id`, `pvreport_object_datatype_id`, `pvcurrent_value`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report_setting` (`id`, `report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `updated_date`) VALUES (`pvid`, `pvreport_id`, `pvuser_sec_id`, `pvreport_object_name`, `pvreport_object_type_id`, `pvreport_object_datatype_id`, `pvcurrent_value`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `report_id` = VALUES(`report_id`), `user_sec_id` = VALUES(`user_sec_id`), `report_object_name` = VALUES(`report_object_name`), `report_object_type_id` = VALUES(`report_object_type_id`), `report_object_datatype_id` = VALUES(`report_object_datatype_id`), `current_value` = VALUES(`current_value`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report_setting` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
