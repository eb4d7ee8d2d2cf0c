DROP PROCEDURE IF EXISTS `sp_LST_GetSystemListDefinitions`;
CREATE PROCEDURE `sp_LST_GetSystemListDefinitions`(IN `pvApplication_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `parent_list_id`, `display_name`, `category_ind`, `sort_order`
    FROM `lst_system_list_definitions`
   ORDER BY `sort_order`;
END;
