DROP PROCEDURE IF EXISTS `sp_SYS_GetUsers`;
CREATE PROCEDURE `sp_SYS_GetUsers`(IN `pvListView` INT)
BEGIN
  -- pvListView 0 (UserListView.AllUsers) lists every user; any other view only the active users
  -- that are not hidden.
  SELECT u.`id`, u.`username`, u.`userpass`, u.`sec_group_id`, g.`group_name` AS `sec_group_name`, u.`active_ind`, u.`hidden_ind`, u.`login_ind`, u.`real_name`, u.`user_email`, u.`user_phone`, u.`user_address`, u.`comments`, u.`last_login_date`, u.`created_date`, u.`updated_date`
    FROM `user_sec` u
    LEFT JOIN `lst_security_group` g ON g.`id` = u.`sec_group_id`
   WHERE IFNULL(`pvListView`, 0) = 0 OR (IFNULL(u.`active_ind`, 'Y') = 'Y' AND IFNULL(u.`hidden_ind`, 'N') <> 'Y')
   ORDER BY u.`username`;
END;
