DROP PROCEDURE IF EXISTS `sp_ACT_ModifyAttendance`;
CREATE PROCEDURE `sp_ACT_ModifyAttendance`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvattend_act_id` INT, IN `pvattend_member_id` INT, IN `pvattend_person_id` INT, IN `pvsponsor_member_id` INT, IN `pvattend_role_id` INT, IN `pvattend_status_id` INT, IN `pvattend_start_date` DATETIME, IN `pvattend_end_date` DATETIME, IN `pvattend_comments` TEXT, IN `pvupdated_date` DATETIME)
proc: BEGIN
  -- A check-in (insert), an edit or check-out (update) or a removal of one attendance; the
  -- attendee is a member, or a member's person (attend_person_id, with the member in attend_member_id).
  -- Every screen that records attendance (the activity's attendance tab, the front desk, quick
  -- edit) saves it here, and the data layer shows a non-zero ReturnValue's ErrorMessage and keeps
  -- the row unsaved: so the activity's rules are applied here, when the attendance takes a status.
  -- An attendance limit on a status caps the attendees who hold it (another check-in of an
  -- attendee already counted takes no place; a limit of 0 keeps the status out), unless the
  -- activity is exempt from limits. A new attendance is refused once the activity's capacity (0 or
  -- less is none) is taken by its attendances and guests, as its totals count them, unless the
  -- activity allows overbooking. The activity's active automatic postings for the status (or,
  -- when it has none for it, those for any undefined status) are then posted to the attendee,
  -- signed as the member's automatic postings are; optional ones are left to be posted by hand.
  DECLARE vId INT DEFAULT NULL;
  DECLARE vOldStatus, vLimit, vHeld, vCapacity INT DEFAULT NULL;
  DECLARE vStatusName VARCHAR(255);
  SET vId = `pvid`;
  IF pvAction IN (1, 2) THEN
    SELECT `attend_status_id` INTO vOldStatus FROM `act_attendance` WHERE `id` = `pvid` AND pvAction = 2;
    IF IFNULL(vOldStatus, 0) <> IFNULL(`pvattend_status_id`, 0) THEN
      SELECT l.`attendance_limit` INTO vLimit
        FROM `act_attendance_limit` l JOIN `e_activity` e ON e.`id` = l.`act_id`
       WHERE l.`act_id` = `pvattend_act_id` AND l.`status_id` = `pvattend_status_id` AND IFNULL(e.`attendance_exempt_ind`, 'N') <> 'Y'
       ORDER BY l.`id` LIMIT 1;
      IF vLimit IS NOT NULL THEN
        SELECT COUNT(DISTINCT IFNULL(`attend_member_id`, 0), IFNULL(`attend_person_id`, 0)) INTO vHeld
          FROM `act_attendance`
         WHERE `attend_act_id` = `pvattend_act_id` AND `attend_status_id` = `pvattend_status_id` AND `id` <> IFNULL(`pvid`, 0)
           AND NOT (IFNULL(`attend_member_id`, 0) = IFNULL(`pvattend_member_id`, 0) AND IFNULL(`attend_person_id`, 0) = IFNULL(`pvattend_person_id`, 0));
        IF vHeld >= vLimit THEN
          SELECT `status` INTO vStatusName FROM `lst_attendance_status` WHERE `id` = `pvattend_status_id`;
          SELECT 1 AS ReturnValue,
                 CONCAT('The attendance limit of ', vLimit, ' for the status "', IFNULL(vStatusName, ''), '" has been reached for this activity.') AS ErrorMessage,
                 `pvid` AS id;
          LEAVE proc;
        END IF;
      END IF;
    END IF;
  END IF;
  IF pvAction = 1 THEN
    SELECT `act_capacity` INTO vCapacity FROM `e_activity` WHERE `id` = `pvattend_act_id` AND IFNULL(`act_overbook_ind`, 'N') <> 'Y';
    IF vCapacity > 0 AND (SELECT COUNT(*) FROM `act_attendance` WHERE `attend_act_id` = `pvattend_act_id`) + (SELECT COUNT(*) FROM `act_guest` WHERE `act_id` = `pvattend_act_id`) >= vCapacity THEN
      SELECT 1 AS ReturnValue, CONCAT('The capacity of ', vCapacity, ' has been reached for this activity.') AS ErrorMessage, `pvid` AS id;
      LEAVE proc;
    END IF;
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
  IF pvAction IN (1, 2) AND IFNULL(vOldStatus, 0) <> IFNULL(`pvattend_status_id`, 0) THEN
    -- A posting type the attendance already has is not posted to it again.
    INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `method_id`, `check_number`, `comments`, `gen_receipt_ind`, `updated_date`, `member_id`, `act_id`, `attendance_id`)
    SELECT ap.`posting_type_id`, IFNULL(`pvattend_start_date`, NOW()), IFNULL(`pvattend_start_date`, NOW()), fn_GetSignedPostingAmount(ap.`amount`, ap.`posting_type_id`, `pvCurrentUserId`), ap.`method_id`, ap.`check_number`, ap.`comments`,
           pt.`gen_receipt_ind`, NOW(), `pvattend_member_id`, `pvattend_act_id`, vId
      FROM `act_attendance_auto_post` ap
      LEFT JOIN `posting_type` pt ON pt.`id` = ap.`posting_type_id`
     WHERE ap.`act_id` = `pvattend_act_id` AND ap.`active_ind` = 'Y' AND IFNULL(ap.`optional_ind`, 'N') <> 'Y'
       AND (ap.`status_id` = `pvattend_status_id`
            OR (ap.`status_id` IS NULL AND NOT EXISTS (SELECT 1 FROM `act_attendance_auto_post` s WHERE s.`act_id` = `pvattend_act_id` AND s.`status_id` = `pvattend_status_id` AND s.`active_ind` = 'Y')))
       AND NOT EXISTS (SELECT 1 FROM `postings` g WHERE g.`attendance_id` = vId AND g.`posting_type_id` = ap.`posting_type_id`)
     ORDER BY ap.`id`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
