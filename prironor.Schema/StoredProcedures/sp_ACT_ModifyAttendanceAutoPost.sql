DROP PROCEDURE IF EXISTS `sp_ACT_ModifyAttendanceAutoPost`;
CREATE PROCEDURE `sp_ACT_ModifyAttendanceAutoPost`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvact_id` INT, IN `pvstatus_id` INT, IN `pvposting_type_id` INT, IN `pvcheck_number` VARCHAR(12), IN `pvmethod_id` INT, IN `pvcomments` VARCHAR(200), IN `pvposting_type_name` VARCHAR(255), IN `pvamount` DECIMAL(14,4), IN `pvoptional_ind` CHAR(1), IN `pvactive_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_attendance_auto_post` (`act_id`, `status_id`, `posting_type_id`, `check_number`, `method_id`, `comments`, `posting_type_name`, `amount`, `optional_ind`, `active_ind`) VALUES (`pvact_id`, `pvstatus_id`, `pvposting_type_id`, `pvcheck_number`, `pvmethod_id`, `pvcomments`, `pvposting_type_name`, `pvamount`, `pvoptional_ind`, `pvactive_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_attendance_auto_post` (`id`, `act_id`, `status_id`, `posting_type_id`, `check_number`, `method_id`, `comments`, `posting_type_name`, `amount`, `optional_ind`, `active_ind`) VALUES (`pvid`, `pvact_id`, `pvstatus_id`, `pvposting_type_id`, `pvcheck_number`, `pvmethod_id`, `pvcomments`, `pvposting_type_name`, `pvamount`, `pvoptional_ind`, `pvactive_ind`)
      ON DUPLICATE KEY UPDATE `act_id` = VALUES(`act_id`), `status_id` = VALUES(`status_id`), `posting_type_id` = VALUES(`posting_type_id`), `check_number` = VALUES(`check_number`), `method_id` = VALUES(`method_id`), `comments` = VALUES(`comments`), `posting_type_name` = VALUES(`posting_type_name`), `amount` = VALUES(`amount`), `optional_ind` = VALUES(`optional_ind`), `active_ind` = VALUES(`active_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `act_attendance_auto_post` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
