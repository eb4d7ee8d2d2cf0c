DROP PROCEDURE IF EXISTS `sp_ACT_ModifyAttendance`;
CREATE PROCEDURE `sp_ACT_ModifyAttendance`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvattend_act_id` INT, IN `pvattend_member_id` INT, IN `pvattend_person_id` INT, IN `pvsponsor_member_id` INT, IN `pvattend_role_id` INT, IN `pvattend_status_id` INT, IN `pvattend_start_date` DATETIME, IN `pvattend_end_date` DATETIME, IN `pvattend_comments` TEXT, IN `pvupdated_date` DATETIME)
BEGIN
  -- A check-in (insert), an edit or check-out (update) or a removal of one attendance; the
  -- attendee is a member, or a member's person (attend_person_id, with the member in attend_member_id).
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_attendance` (`attend_act_id`, `attend_member_id`, `attend_person_id`, `sponsor_member_id`, `attend_role_id`, `attend_status_id`, `attend_start_date`, `attend_end_date`, `attend_comments`, `guest_count`, `updated_date`) VALUES (`pvattend_act_id`, `pvattend_member_id`, `pvattend_person_id`, `pvsponsor_member_id`, `pvattend_role_id`, `pvattend_status_id`, `pvattend_start_date`, `pvattend_end_date`, `pvattend_comments`, 0, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_attendance` (`id`, `attend_act_id`, `attend_member_id`, `attend_person_id`, `sponsor_member_id`, `attend_role_id`, `attend_status_id`, `attend_start_date`, `attend_end_date`, `attend_comments`, `updated_date`) VALUES (`pvid`, `pvattend_act_id`, `pvattend_member_id`, `pvattend_person_id`, `pvsponsor_member_id`, `pvattend_role_id`, `pvattend_status_id`, `pvattend_start_date`, `pvattend_end_date`, `pvattend_comments`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `attend_act_id` = VALUES(`attend_act_id`), `attend_member_id` = VALUES(`attend_member_id`), `attend_person_id` = VALUES(`attend_person_id`), `sponsor_member_id` = VALUES(`sponsor_member_id`), `attend_role_id` = VALUES(`attend_role_id`), `attend_status_id` = VALUES(`attend_status_id`), `attend_start_date` = VALUES(`attend_start_date`), `attend_end_date` = VALUES(`attend_end_date`), `attend_comments` = VALUES(`attend_comments`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    -- The guests belong to the attendance and go with it.
    DELETE FROM `act_guest` WHERE `guest_of_attendance_id` = `pvid`;
    DELETE FROM `act_attendance` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
