DROP PROCEDURE IF EXISTS `sp_LST_GetItems`;
CREATE PROCEDURE `sp_LST_GetItems`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `item_comment`, `item_category_id`, `workspace_type_id`, `item_name`, `item_category_name`, `sort_order`, `active_ind`
    FROM `lst_item`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
