DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceForRecord`;
CREATE PROCEDURE `sp_ACT_GetAttendanceForRecord`(IN `pvActivity_Id` INT, IN `pvMember_Id` INT, IN `pvPerson_Id` INT, IN `pvIsHideClosed` TINYINT)
BEGIN
  -- The front desk's attendance of one member (or of one of the member's persons) at one activity,
  -- without the checked-out rows when pvIsHideClosed is set; the balance sums the attendance's postings.
  SELECT a.`id`, e.`act_name`, a.`attend_act_id`, a.`attend_member_id`, a.`attend_person_id`, a.`attend_status_id`, a.`attend_role_id`,
         a.`sponsor_member_id`, fn_GetMemberName(a.`sponsor_member_id`, fn_GetDefaultNameFormat()) AS `sponsor_member_name`, a.`updated_date`,
         (SELECT MIN(f.`attend_start_date`) FROM `act_attendance` f WHERE f.`attend_act_id` = a.`attend_act_id`) AS `act_start_date`,
         IF(IFNULL(a.`attend_person_id`, 0) = 0, m.`email`, p.`email`) AS `attendee_email`,
         fn_GetAttendeeName(a.`attend_member_id`, a.`attend_person_id`) AS `attendee_name`,
         a.`attend_start_date`, a.`attend_end_date`, IFNULL(a.`guest_count`, 0) AS `guest_count`,
         r.`attendance_role_name`, s.`status` AS `attend_status_name`,
         IFNULL((SELECT SUM(g.`amount`) FROM `postings` g WHERE g.`attendance_id` = a.`id`), 0) AS `posting_balance`,
         a.`attend_comments`
    FROM `act_attendance` a
    LEFT JOIN `e_activity` e ON e.`id` = a.`attend_act_id`
    LEFT JOIN `members` m ON m.`id` = a.`attend_member_id`
    LEFT JOIN `persons` p ON p.`id` = a.`attend_person_id`
    LEFT JOIN `lst_attendance_role` r ON r.`id` = a.`attend_role_id`
    LEFT JOIN `lst_attendance_status` s ON s.`id` = a.`attend_status_id`
   WHERE (`pvActivity_Id` IS NULL OR a.`attend_act_id` = `pvActivity_Id`)
     AND (IF(IFNULL(`pvPerson_Id`, 0) = 0, a.`attend_member_id` = `pvMember_Id` AND IFNULL(a.`attend_person_id`, 0) = 0, a.`attend_person_id` = `pvPerson_Id`))
     AND (IFNULL(`pvIsHideClosed`, 0) = 0 OR a.`attend_end_date` IS NULL)
   ORDER BY a.`attend_start_date` DESC, a.`id` DESC;
END;
