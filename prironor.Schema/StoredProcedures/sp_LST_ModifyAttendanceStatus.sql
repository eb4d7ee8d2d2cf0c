DROP PROCEDURE IF EXISTS `sp_LST_ModifyAttendanceStatus`;
CREATE PROCEDURE `sp_LST_ModifyAttendanceStatus`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvstatus` VARCHAR(255), IN `pvattendee_ind` CHAR(1), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_attendance_status` (`status`, `attendee_ind`, `default_ind`) VALUES (`pvstatus`, `pvattendee_ind`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_attendance_status` (`id`, `status`, `attendee_ind`, `default_ind`) VALUES (`pvid`, `pvstatus`, `pvattendee_ind`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `status` = VALUES(`status`), `attendee_ind` = VALUES(`attendee_ind`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_attendance_status` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
