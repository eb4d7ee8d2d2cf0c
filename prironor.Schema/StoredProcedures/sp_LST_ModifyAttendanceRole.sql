DROP PROCEDURE IF EXISTS `sp_LST_ModifyAttendanceRole`;
CREATE PROCEDURE `sp_LST_ModifyAttendanceRole`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvattendance_role_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_attendance_role` (`attendance_role_name`, `default_ind`) VALUES (`pvattendance_role_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_attendance_role` (`id`, `attendance_role_name`, `default_ind`) VALUES (`pvid`, `pvattendance_role_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `attendance_role_name` = VALUES(`attendance_role_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_attendance_role` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
