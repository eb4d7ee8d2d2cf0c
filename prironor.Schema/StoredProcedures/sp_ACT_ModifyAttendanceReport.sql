DROP PROCEDURE IF EXISTS `sp_ACT_ModifyAttendanceReport`;
CREATE PROCEDURE `sp_ACT_ModifyAttendanceReport`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvact_id` INT, IN `pvreport_id` INT, IN `pvprint_checkin_ind` CHAR(1), IN `pvprint_checkout_ind` CHAR(1), IN `pvactive_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_attendance_report` (`act_id`, `report_id`, `print_checkin_ind`, `print_checkout_ind`, `active_ind`) VALUES (`pvact_id`, `pvreport_id`, `pvprint_checkin_ind`, `pvprint_checkout_ind`, `pvactive_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_attendance_report` (`id`, `act_id`, `report_id`, `print_checkin_ind`, `print_checkout_ind`, `active_ind`) VALUES (`pvid`, `pvact_id`, `pvreport_id`, `pvprint_checkin_ind`, `pvprint_checkout_ind`, `pvactive_ind`)
      ON DUPLICATE KEY UPDATE `act_id` = VALUES(`act_id`), `report_id` = VALUES(`report_id`), `print_checkin_ind` = VALUES(`print_checkin_ind`), `print_checkout_ind` = VALUES(`print_checkout_ind`), `active_ind` = VALUES(`active_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `act_attendance_report` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
