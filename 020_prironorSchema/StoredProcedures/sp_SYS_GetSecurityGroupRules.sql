DROP PROCEDURE IF EXISTS `sp_SYS_GetSecurityGroupRules`;
CREATE PROCEDURE `sp_SYS_GetSecurityGroupRules`(IN `pvSec_Group_Id` INT, IN `pvApplication_Id` VARCHAR(4000))
BEGIN
  SELECT `keyword`, `keyword_description`, `area_name`, `allowed_ind`, `add_action_ind`, `edit_action_ind`, `delete_action_ind`, `tab_window_ind`, `misc_action_ind`, `member_area_ind`, `group_area_ind`, `reports_area_ind`, `database_area_ind`, `miscellaneous_area_ind`, `activity_area_ind`, `address_area_ind`, `financial_area_ind`, `security_area_ind`, `preferences_area_ind`, `lists_area_ind`, `id`, `sec_group_id`, `updated_date`
    FROM `sys_security_group_rule`
   WHERE (`pvSec_Group_Id` IS NULL OR `sec_group_id` = `pvSec_Group_Id`);
END;
