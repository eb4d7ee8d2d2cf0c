DROP PROCEDURE IF EXISTS `sp_ACT_ModifyActivity`;
CREATE PROCEDURE `sp_ACT_ModifyActivity`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvact_name` VARCHAR(255), IN `pvact_description` TEXT, IN `pvact_type_id` INT, IN `pvact_capacity` INT, IN `pvenforce_dates_ind` CHAR(1), IN `pvact_overbook_ind` CHAR(1), IN `pvattendance_exempt_ind` CHAR(1), IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `e_activity` (`act_name`, `act_description`, `act_type_id`, `act_capacity`, `enforce_dates_ind`, `act_overbook_ind`, `attendance_exempt_ind`, `updated_date`) VALUES (`pvact_name`, `pvact_description`, `pvact_type_id`, `pvact_capacity`, `pvenforce_dates_ind`, `pvact_overbook_ind`, `pvattendance_exempt_ind`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `e_activity` (`id`, `act_name`, `act_description`, `act_type_id`, `act_capacity`, `enforce_dates_ind`, `act_overbook_ind`, `attendance_exempt_ind`, `updated_date`) VALUES (`pvid`, `pvact_name`, `pvact_description`, `pvact_type_id`, `pvact_capacity`, `pvenforce_dates_ind`, `pvact_overbook_ind`, `pvattendance_exempt_ind`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `act_name` = VALUES(`act_name`), `act_description` = VALUES(`act_description`), `act_type_id` = VALUES(`act_type_id`), `act_capacity` = VALUES(`act_capacity`), `enforce_dates_ind` = VALUES(`enforce_dates_ind`), `act_overbook_ind` = VALUES(`act_overbook_ind`), `attendance_exempt_ind` = VALUES(`attendance_exempt_ind`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    -- Its attendance (with the guests), limits, automatic postings and reports go with it; the
    -- postings stay with their members.
    DELETE FROM `act_guest` WHERE `act_id` = `pvid`;
    DELETE FROM `act_attendance` WHERE `attend_act_id` = `pvid`;
    DELETE FROM `act_attendance_limit` WHERE `act_id` = `pvid`;
    DELETE FROM `act_attendance_auto_post` WHERE `act_id` = `pvid`;
    DELETE FROM `act_attendance_report` WHERE `act_id` = `pvid`;
    DELETE FROM `e_activity` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
