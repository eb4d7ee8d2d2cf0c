DROP PROCEDURE IF EXISTS `sp_ACT_CopyActivity`;
CREATE PROCEDURE `sp_ACT_CopyActivity`(IN `pvOldActID` INT, IN `pvNewActivityName` VARCHAR(255), IN `pvCopyAttendance` TINYINT, IN `pvCopyPostings` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  DECLARE vId INT;
  INSERT INTO e_activity (act_name, act_description, act_type_id, act_capacity, enforce_dates_ind, act_overbook_ind, attendance_exempt_ind, updated_date)
  SELECT pvNewActivityName, act_description, act_type_id, act_capacity, enforce_dates_ind, act_overbook_ind, attendance_exempt_ind, NOW()
    FROM e_activity WHERE id = pvOldActID;
  SET vId = LAST_INSERT_ID();
  IF pvCopyAttendance THEN
    INSERT INTO act_attendance (attend_act_id, act_name, attend_member_id, attendee_name, attend_role_id, attendance_role_name, attend_status_id, attend_status_name,
                                attend_start_date, attend_end_date, attend_person_id, sponsor_member_id, sponsor_member_name, attendee_email, guest_count, attend_comments, updated_date)
    SELECT vId, pvNewActivityName, attend_member_id, attendee_name, attend_role_id, attendance_role_name, attend_status_id, attend_status_name,
           attend_start_date, attend_end_date, attend_person_id, sponsor_member_id, sponsor_member_name, attendee_email, guest_count, attend_comments, NOW()
      FROM act_attendance WHERE attend_act_id = pvOldActID;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
