DROP PROCEDURE IF EXISTS `sp_LST_GetItems`;
CREATE PROCEDURE `sp_LST_GetItems`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- An item belongs to the workspace of its category; -1 (or NULL) asks for all, and a category of
  -- workspace 0 applies to members and groups alike.
  SELECT i.`id`, i.`item_comment`, i.`item_category_id`, c.`workspace_type_id`, i.`item_name`, c.`category_name` AS `item_category_name`, i.`sort_order`, i.`active_ind`
    FROM `lst_item` i
    LEFT JOIN `lst_item_category` c ON c.`id` = i.`item_category_id`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `pvWorkspace_Type_Id` = -1 OR c.`workspace_type_id` IN (`pvWorkspace_Type_Id`, 0))
   ORDER BY i.`sort_order`, i.`item_name`;
END;
