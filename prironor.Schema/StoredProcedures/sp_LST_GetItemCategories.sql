DROP PROCEDURE IF EXISTS `sp_LST_GetItemCategories`;
CREATE PROCEDURE `sp_LST_GetItemCategories`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- -1 (or NULL) asks for all; a category of workspace 0 applies to members and groups alike.
  SELECT `id`, `workspace_type_id`, `category_name`, CASE `workspace_type_id` WHEN 1 THEN 'Members' WHEN 2 THEN 'Groups' ELSE '(All)' END AS `workspace_name`, `sort_order`
    FROM `lst_item_category`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `pvWorkspace_Type_Id` = -1 OR `workspace_type_id` IN (`pvWorkspace_Type_Id`, 0))
   ORDER BY `sort_order`, `category_name`;
END;
