DROP PROCEDURE IF EXISTS `sp_ACT_CopyActivity`;
CREATE PROCEDURE `sp_ACT_CopyActivity`(IN `pvOldActID` INT, IN `pvNewActivityName` VARCHAR(255), IN `pvCopyAttendance` TINYINT, IN `pvCopyPostings` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  -- A new activity with the old one's settings, automatic postings, attendance limits and
  -- automatic reports; with pvCopyAttendance its attendance (and the guests of each), and with
  -- pvCopyPostings its postings, each under the copy of its attendance when that was copied.
  DECLARE vId, vOldAttendanceId, vNewAttendanceId INT;
  DECLARE vDone INT DEFAULT 0;
  DECLARE curAttendance CURSOR FOR SELECT `id` FROM `act_attendance` WHERE `attend_act_id` = pvOldActID ORDER BY `id`;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET vDone = 1;
  INSERT INTO e_activity (act_name, act_description, act_type_id, act_capacity, enforce_dates_ind, act_overbook_ind, attendance_exempt_ind, updated_date)
  SELECT pvNewActivityName, act_description, act_type_id, act_capacity, enforce_dates_ind, act_overbook_ind, attendance_exempt_ind, NOW()
    FROM e_activity WHERE id = pvOldActID;
  SET vId = LAST_INSERT_ID();
  INSERT INTO act_attendance_auto_post (act_id, status_id, posting_type_id, check_number, method_id, comments, posting_type_name, amount, optional_ind, active_ind)
  SELECT vId, status_id, posting_type_id, check_number, method_id, comments, posting_type_name, amount, optional_ind, active_ind
    FROM act_attendance_auto_post WHERE act_id = pvOldActID ORDER BY id;
  INSERT INTO act_attendance_limit (act_id, status_id, attendance_limit)
  SELECT vId, status_id, attendance_limit FROM act_attendance_limit WHERE act_id = pvOldActID ORDER BY id;
  INSERT INTO act_attendance_report (act_id, report_id, print_checkin_ind, print_checkout_ind, active_ind)
  SELECT vId, report_id, print_checkin_ind, print_checkout_ind, active_ind FROM act_attendance_report WHERE act_id = pvOldActID ORDER BY id;
  IF pvCopyAttendance THEN
    OPEN curAttendance;
    copy_loop: LOOP
      FETCH curAttendance INTO vOldAttendanceId;
      IF vDone THEN
        LEAVE copy_loop;
      END IF;
      INSERT INTO act_attendance (attend_act_id, attend_member_id, attend_role_id, attend_status_id, attend_start_date, attend_end_date,
                                  attend_person_id, sponsor_member_id, guest_count, attend_comments, updated_date)
      SELECT vId, attend_member_id, attend_role_id, attend_status_id, attend_start_date, attend_end_date,
             attend_person_id, sponsor_member_id, guest_count, attend_comments, NOW()
        FROM act_attendance WHERE id = vOldAttendanceId;
      SET vNewAttendanceId = LAST_INSERT_ID();
      INSERT INTO act_guest (act_id, guest_of_attendance_id, guest_name, guest_address, guest_hmphone, guest_gender_id, guest_comments, updated_date, guest_email)
      SELECT vId, vNewAttendanceId, guest_name, guest_address, guest_hmphone, guest_gender_id, guest_comments, NOW(), guest_email
        FROM act_guest WHERE guest_of_attendance_id = vOldAttendanceId ORDER BY id;
      IF pvCopyPostings THEN
        INSERT INTO postings (posting_type_id, date_posted, date_recognized, amount, method_id, check_number, comments, private_comments, print_receipt_ind,
                              receipt_nbr, receipt_book, gen_receipt_ind, updated_date, member_id, status_id, act_id, attendance_id)
        SELECT posting_type_id, date_posted, date_recognized, amount, method_id, check_number, comments, private_comments, print_receipt_ind,
               receipt_nbr, receipt_book, gen_receipt_ind, NOW(), member_id, status_id, vId, vNewAttendanceId
          FROM postings WHERE act_id = pvOldActID AND attendance_id = vOldAttendanceId ORDER BY id;
      END IF;
    END LOOP;
    CLOSE curAttendance;
  END IF;
  IF pvCopyPostings THEN
    -- The postings not yet copied: those of no attendance, or all of them when the attendance stayed behind.
    INSERT INTO postings (posting_type_id, date_posted, date_recognized, amount, method_id, check_number, comments, private_comments, print_receipt_ind,
                          receipt_nbr, receipt_book, gen_receipt_ind, updated_date, member_id, status_id, act_id, attendance_id)
    SELECT posting_type_id, date_posted, date_recognized, amount, method_id, check_number, comments, private_comments, print_receipt_ind,
           receipt_nbr, receipt_book, gen_receipt_ind, NOW(), member_id, status_id, vId, NULL
      FROM postings WHERE act_id = pvOldActID AND (IFNULL(attendance_id, 0) = 0 OR NOT pvCopyAttendance) ORDER BY id;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
