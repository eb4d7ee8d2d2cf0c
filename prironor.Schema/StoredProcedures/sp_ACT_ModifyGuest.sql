DROP PROCEDURE IF EXISTS `sp_ACT_ModifyGuest`;
CREATE PROCEDURE `sp_ACT_ModifyGuest`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvact_id` INT, IN `pvguest_of_attendance_id` INT, IN `pvguest_name` VARCHAR(255), IN `pvguest_address` VARCHAR(255), IN `pvguest_hmphone` VARCHAR(255), IN `pvguest_gender_id` INT, IN `pvguest_comments` TEXT, IN `pvupdated_date` DATETIME, IN `pvguest_email` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  DECLARE vAttendanceId INT DEFAULT NULL;
  SET vId = `pvid`;
  -- The attendance the guest was with before this change; its guest count is kept with the guests.
  SELECT `guest_of_attendance_id` INTO vAttendanceId FROM `act_guest` WHERE `id` = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_guest` (`act_id`, `guest_of_attendance_id`, `guest_name`, `guest_address`, `guest_hmphone`, `guest_gender_id`, `guest_comments`, `updated_date`, `guest_email`) VALUES (`pvact_id`, `pvguest_of_attendance_id`, `pvguest_name`, `pvguest_address`, `pvguest_hmphone`, `pvguest_gender_id`, `pvguest_comments`, `pvupdated_date`, `pvguest_email`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_guest` (`id`, `act_id`, `guest_of_attendance_id`, `guest_name`, `guest_address`, `guest_hmphone`, `guest_gender_id`, `guest_comments`, `updated_date`, `guest_email`) VALUES (`pvid`, `pvact_id`, `pvguest_of_attendance_id`, `pvguest_name`, `pvguest_address`, `pvguest_hmphone`, `pvguest_gender_id`, `pvguest_comments`, `pvupdated_date`, `pvguest_email`)
      ON DUPLICATE KEY UPDATE `act_id` = VALUES(`act_id`), `guest_of_attendance_id` = VALUES(`guest_of_attendance_id`), `guest_name` = VALUES(`guest_name`), `guest_address` = VALUES(`guest_address`), `guest_hmphone` = VALUES(`guest_hmphone`), `guest_gender_id` = VALUES(`guest_gender_id`), `guest_comments` = VALUES(`guest_comments`), `updated_date` = VALUES(`updated_date`), `guest_email` = VALUES(`guest_email`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `act_guest` WHERE `id` = `pvid`;
  END IF;
  UPDATE `act_attendance` a SET a.`guest_count` = (SELECT COUNT(*) FROM `act_guest` g WHERE g.`guest_of_attendance_id` = a.`id`)
   WHERE a.`id` IN (vAttendanceId, `pvguest_of_attendance_id`);
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
