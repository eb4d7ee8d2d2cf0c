DROP PROCEDURE IF EXISTS `sp_LST_GetGeneralToDoItems`;
CREATE PROCEDURE `sp_LST_GetGeneralToDoItems`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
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
   WHERE t.`assigned_user_id` = `pvUser_Sec_Id` OR t.`assigned_member` IS NOT NULL OR t.`assigned_club` IS NOT NULL
   ORDER BY t.`due_date`, t.`id`;
END;
