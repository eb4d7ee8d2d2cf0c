DROP PROCEDURE IF EXISTS `sp_ACT_ModifyAttendanceLimit`;
CREATE PROCEDURE `sp_ACT_ModifyAttendanceLimit`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvact_id` INT, IN `pvstatus_id` INT, IN `pvattendance_limit` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_attendance_limit` (`act_id`, `status_id`, `attendance_limit`) VALUES (`pvact_id`, `pvstatus_id`, `pvattendance_limit`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_attendance_limit` (`id`, `act_id`, `status_id`, `attendance_limit`) VALUES (`pvid`, `pvact_id`, `pvstatus_id`, `pvattendance_limit`)
      ON DUPLICATE KEY UPDATE `act_id` = VALUES(`act_id`), `status_id` = VALUES(`status_id`), `attendance_limit` = VALUES(`attendance_limit`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `act_attendance_limit` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
