DROP PROCEDURE IF EXISTS `sp_LST_GetItemCategories`;
CREATE PROCEDURE `sp_LST_GetItemCategories`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `workspace_type_id`, `category_name`, `workspace_name`, `sort_order`
    FROM `lst_item_category`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
