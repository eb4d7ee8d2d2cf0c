DROP PROCEDURE IF EXISTS `sp_ACT_GetNotFoundLogs`;
CREATE PROCEDURE `sp_ACT_GetNotFoundLogs`()
BEGIN
  -- The IDs the unattended front desk could not find, newest first, with the user and activity names.
  SELECT l.`id`, l.`user_sec_id`, l.`act_id`, l.`search_datetime`, l.`search_value`, u.`username` AS `user_sec_name`, e.`act_name`
    FROM `act_not_found_log` l
    LEFT JOIN `user_sec` u ON u.`id` = l.`user_sec_id`
    LEFT JOIN `e_activity` e ON e.`id` = l.`act_id`
   ORDER BY l.`search_datetime` DESC, l.`id` DESC;
END;
