DROP PROCEDURE IF EXISTS `sp_LST_GetGeneralToDoItems`;
CREATE PROCEDURE `sp_LST_GetGeneralToDoItems`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  -- The to-do grid settings (preferences 1033-1036): member items, group items, items whose
  -- reminder has not started yet (due date less the advance days after today), completed items.
  DECLARE vMembers CHAR(1) DEFAULT IFNULL(fn_GetUserPreferenceValue(1033, `pvUser_Sec_Id`), 'Y');
  DECLARE vGroups CHAR(1) DEFAULT IFNULL(fn_GetUserPreferenceValue(1034, `pvUser_Sec_Id`), 'Y');
  DECLARE vFuture CHAR(1) DEFAULT IFNULL(fn_GetUserPreferenceValue(1035, `pvUser_Sec_Id`), 'Y');
  DECLARE vComplete CHAR(1) DEFAULT IFNULL(fn_GetUserPreferenceValue(1036, `pvUser_Sec_Id`), 'Y');
  SELECT t.`id`, t.`record_type`, t.`record_id`, t.`description`, t.`due_date`, t.`advance_days`, t.`created_date`, t.`created_by_user_id`, cu.`username` AS `created_by_user_name`,
         t.`completed_date`, t.`completed_by_user_id`, du.`username` AS `completed_by_user_name`, t.`updated_date`, t.`complete_ind`,
         t.`assigned_member`, t.`assigned_club` AS `assigned_group`, t.`assigned_user_id` AS `assigned_user`,
         CASE t.`record_type` WHEN 1 THEN fn_GetMemberName(t.`assigned_member`, fn_GetDefaultNameFormat()) WHEN 2 THEN g.`clubname` ELSE au.`username` END AS `assigned_to`
    FROM `todo` t
    LEFT JOIN `user_sec` cu ON cu.`id` = t.`created_by_user_id`
    LEFT JOIN `user_sec` du ON du.`id` = t.`completed_by_user_id`
    LEFT JOIN `user_sec` au ON au.`id` = t.`assigned_user_id`
    LEFT JOIN `clubs` g ON g.`id` = t.`assigned_club`
   -- The user's own items, and the member and group items every user sees (as the open count).
   WHERE (t.`assigned_user_id` = `pvUser_Sec_Id` OR (vMembers = 'Y' AND t.`assigned_member` IS NOT NULL) OR (vGroups = 'Y' AND t.`assigned_club` IS NOT NULL))
     AND (vFuture = 'Y' OR DATE_SUB(t.`due_date`, INTERVAL IFNULL(t.`advance_days`, 0) DAY) <= CURDATE())
     AND (vComplete = 'Y' OR IFNULL(t.`complete_ind`, 'N') <> 'Y')
   ORDER BY t.`due_date`, t.`id`;
END;
