DROP PROCEDURE IF EXISTS `sp_SYS_GetSecurityGroupRules`;
CREATE PROCEDURE `sp_SYS_GetSecurityGroupRules`(IN `pvSec_Group_Id` INT, IN `pvApplication_Id` VARCHAR(4000))
BEGIN
  -- Every rule keyword, with the group's stored row where it has one: only denied rules are stored,
  -- so a keyword without a row is allowed and comes back with id 0 (not stored yet).
  SELECT k.`keyword`, k.`keyword_description`, a.`description` AS `area_name`,
         IF(r.`id` IS NULL, 'Y', IFNULL(r.`allowed_ind`, 'N')) AS `allowed_ind`,
         IF(k.`action_type` = 'A', 'Y', 'N') AS `add_action_ind`, IF(k.`action_type` = 'E', 'Y', 'N') AS `edit_action_ind`,
         IF(k.`action_type` = 'D', 'Y', 'N') AS `delete_action_ind`, IF(k.`action_type` = 'T', 'Y', 'N') AS `tab_window_ind`,
         IF(k.`action_type` = 'M', 'Y', 'N') AS `misc_action_ind`,
         IF(k.`area_id` = 1, 'Y', 'N') AS `member_area_ind`, IF(k.`area_id` = 2, 'Y', 'N') AS `group_area_ind`,
         IF(k.`area_id` = 4, 'Y', 'N') AS `reports_area_ind`, IF(k.`area_id` = 5, 'Y', 'N') AS `database_area_ind`,
         IF(k.`area_id` = 6, 'Y', 'N') AS `miscellaneous_area_ind`, IF(k.`area_id` = 3, 'Y', 'N') AS `activity_area_ind`,
         IF(k.`area_id` = 7, 'Y', 'N') AS `address_area_ind`, IF(k.`area_id` = 8, 'Y', 'N') AS `financial_area_ind`,
         IF(k.`area_id` = 9, 'Y', 'N') AS `security_area_ind`, IF(k.`area_id` = 10, 'Y', 'N') AS `preferences_area_ind`,
         IF(k.`area_id` = 11, 'Y', 'N') AS `lists_area_ind`,
         IFNULL(r.`id`, 0) AS `id`, `pvSec_Group_Id` AS `sec_group_id`, r.`updated_date`
    FROM `sys_security_keyword` k
    LEFT JOIN `lst_security_group_areas` a ON a.`id` = k.`area_id`
    LEFT JOIN `sys_security_group_rule` r ON r.`keyword` = k.`keyword` AND r.`sec_group_id` = `pvSec_Group_Id`
   ORDER BY k.`area_id`, k.`id`;
END;
