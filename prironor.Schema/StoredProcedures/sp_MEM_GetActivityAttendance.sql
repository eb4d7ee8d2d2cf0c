DROP PROCEDURE IF EXISTS `sp_MEM_GetActivityAttendance`;
CREATE PROCEDURE `sp_MEM_GetActivityAttendance`(IN `pvCurrentUserId` VARCHAR(4000), IN `pvMember_Id` VARCHAR(4000))
BEGIN
  -- The member's attendance (and that of the member's persons), within the user's tab settings:
  -- the last n days (preference 913, 0 for all) and one activity (preference 914, 0 for all).
  -- Names are read from the activity and the lists; the balance from the attendance's postings.
  DECLARE vDays INT DEFAULT IFNULL(CAST(NULLIF(fn_GetUserPreferenceValue(913, `pvCurrentUserId`), '') AS SIGNED), 0);
  DECLARE vActId INT DEFAULT IFNULL(CAST(NULLIF(fn_GetUserPreferenceValue(914, `pvCurrentUserId`), '') AS SIGNED), 0);
  SELECT a.`id`, a.`attend_act_id`, a.`attend_member_id`, a.`attend_person_id`, a.`attend_status_id`, a.`attend_role_id`, a.`attend_comments`,
         a.`sponsor_member_id`, IF(a.`sponsor_member_id` IS NULL, NULL, fn_GetMemberName(a.`sponsor_member_id`, fn_GetDefaultNameFormat())) AS `sponsor_member_name`,
         a.`updated_date`, e.`act_name`, (SELECT MIN(f.`attend_start_date`) FROM `act_attendance` f WHERE f.`attend_act_id` = a.`attend_act_id`) AS `act_start_date`,
         st.`status` AS `attend_status_name`, r.`attendance_role_name`, a.`attend_start_date`, a.`attend_end_date`,
         IFNULL((SELECT SUM(p.`amount`) FROM `postings` p WHERE p.`attendance_id` = a.`id`), 0) AS `posting_balance`,
         IFNULL(a.`guest_count`, 0) AS `guest_count`
    FROM `act_attendance` a
    LEFT JOIN `e_activity` e ON e.`id` = a.`attend_act_id`
    LEFT JOIN `lst_attendance_status` st ON st.`id` = a.`attend_status_id`
    LEFT JOIN `lst_attendance_role` r ON r.`id` = a.`attend_role_id`
   WHERE (a.`attend_member_id` = `pvMember_Id` OR a.`attend_person_id` IN (SELECT `id` FROM `persons` WHERE `member_id` = `pvMember_Id`))
     AND (vDays <= 0 OR a.`attend_start_date` >= DATE_SUB(CURDATE(), INTERVAL vDays DAY))
     AND (vActId <= 0 OR a.`attend_act_id` = vActId)
   ORDER BY a.`attend_start_date` DESC, a.`id` DESC;
END;
