DROP PROCEDURE IF EXISTS `sp_SYS_GetAddressDateRanges`;
CREATE PROCEDURE `sp_SYS_GetAddressDateRanges`(IN `pvAddress_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `address_id`, `workspace_type_id`, `from_day_of_year`, `to_day_of_year`
    FROM `sys_address_date_range`
   WHERE (`pvAddress_Id` IS NULL OR `address_id` = `pvAddress_Id`)
     AND (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
