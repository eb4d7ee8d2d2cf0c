DROP PROCEDURE IF EXISTS `sp_SYS_GetUserSecurityRules`;
CREATE PROCEDURE `sp_SYS_GetUserSecurityRules`(IN `pvUser_Sec_Id` INT, IN `pvProfessional_Ind` VARCHAR(4000), IN `pvSecurity_Check_Ind` TINYINT)
BEGIN
  -- The rules of the user's security group. For a security check (SecurityService) only the
  -- denied rules count, since a keyword without a rule is allowed; the user's own rules window
  -- lists every keyword.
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
         IF(k.`area_id` = 11, 'Y', 'N') AS `lists_area_ind`
    FROM `user_sec` u
    JOIN `sys_security_keyword` k
    LEFT JOIN `lst_security_group_areas` a ON a.`id` = k.`area_id`
    LEFT JOIN `sys_security_group_rule` r ON r.`keyword` = k.`keyword` AND r.`sec_group_id` = u.`sec_group_id`
   WHERE u.`id` = `pvUser_Sec_Id`
     AND (IFNULL(`pvSecurity_Check_Ind`, 0) = 0 OR IFNULL(r.`allowed_ind`, 'Y') = 'N')
   ORDER BY k.`area_id`, k.`id`;
END;
