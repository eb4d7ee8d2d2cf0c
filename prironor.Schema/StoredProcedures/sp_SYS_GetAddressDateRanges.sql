DROP PROCEDURE IF EXISTS `sp_SYS_GetAddressDateRanges`;
CREATE PROCEDURE `sp_SYS_GetAddressDateRanges`(IN `pvAddress_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT r.`id`, r.`address_id`, r.`workspace_type_id`, r.`from_day_of_year`, r.`to_day_of_year`,
         CONCAT(f.`month_name`, ' ', f.`day_text`) AS `from_display_value`, CONCAT(f.`month_name_abbr`, ' ', f.`day_text`) AS `from_display_value_abbr`,
         CONCAT(t.`month_name`, ' ', t.`day_text`) AS `to_display_value`, CONCAT(t.`month_name_abbr`, ' ', t.`day_text`) AS `to_display_value_abbr`
    FROM `sys_address_date_range` r
    LEFT JOIN `lst_day_of_year_list` f ON f.`day_of_year` = r.`from_day_of_year`
    LEFT JOIN `lst_day_of_year_list` t ON t.`day_of_year` = r.`to_day_of_year`
   WHERE (`pvAddress_Id` IS NULL OR r.`address_id` = `pvAddress_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR r.`workspace_type_id` = `pvWorkspace_Type_Id`);
END;
