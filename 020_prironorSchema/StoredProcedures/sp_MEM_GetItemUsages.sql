DROP PROCEDURE IF EXISTS `sp_MEM_GetItemUsages`;
CREATE PROCEDURE `sp_MEM_GetItemUsages`(IN `pvMember_Id` VARCHAR(4000))
BEGIN
  SELECT `category_name`, `item_name`, `assigned_date`, `updated_date`, `assigned_comment`, `assigned_item_id`, `assigned_category_id`, `assigned_date2`, `assigned_nbr`, `assigned_nbr2`, `assigned_text`, `assigned_text2`, `id`, `assigned_member_id`
    FROM `mem_item_usage`;
END;
