DROP PROCEDURE IF EXISTS `sp_MEM_GetItemUsages`;
CREATE PROCEDURE `sp_MEM_GetItemUsages`(IN `pvMember_Id` VARCHAR(4000))
BEGIN
  -- The items assigned to the member; item and category names are read from their lists.
  SELECT IFNULL(c.`category_name`, u.`category_name`) AS `category_name`, IFNULL(i.`item_name`, u.`item_name`) AS `item_name`, u.`assigned_date`, u.`updated_date`,
         u.`assigned_comment`, u.`assigned_item_id`, u.`assigned_category_id`, u.`assigned_date2`, u.`assigned_nbr`, u.`assigned_nbr2`, u.`assigned_text`,
         u.`assigned_text2`, u.`id`, u.`assigned_member_id`
    FROM `mem_item_usage` u
    LEFT JOIN `lst_item` i ON i.`id` = u.`assigned_item_id`
    LEFT JOIN `lst_item_category` c ON c.`id` = u.`assigned_category_id`
   WHERE u.`assigned_member_id` = `pvMember_Id`;
END;
