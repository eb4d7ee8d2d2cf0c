DROP PROCEDURE IF EXISTS `sp_LST_GetToDoItems`;
CREATE PROCEDURE `sp_LST_GetToDoItems`(IN `pvRecordType` INT, IN `pvRecordId` INT)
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
   WHERE (`pvRecordType` IS NULL OR t.`record_type` = `pvRecordType`)
     AND (`pvRecordId` IS NULL OR t.`record_id` = `pvRecordId`)
   ORDER BY t.`due_date`, t.`id`;
END;
