DROP PROCEDURE IF EXISTS `sp_SYS_GetAddresses`;
CREATE PROCEDURE `sp_SYS_GetAddresses`(IN `pvRecord_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT a.`id`, a.`record_id`, a.`workspace_type_id`, a.`address_type_id`, IFNULL(t.`address_type`, a.`address_type_name`) AS `address_type_name`, a.`address`, a.`city_id`, a.`state_id`, a.`county_id`, a.`country_id`, a.`zip`, a.`hmphone`, a.`hmphcd`, a.`current_ind`, a.`updated_date`
    FROM `sys_address` a
    LEFT JOIN `lst_address_type` t ON t.`id` = a.`address_type_id`
   WHERE (`pvRecord_Id` IS NULL OR a.`record_id` = `pvRecord_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR a.`workspace_type_id` = `pvWorkspace_Type_Id`);
END;
