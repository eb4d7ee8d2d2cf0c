DROP PROCEDURE IF EXISTS `sp_GRP_GetItemUsages`;
CREATE PROCEDURE `sp_GRP_GetItemUsages`(IN `pvGroup_Id` VARCHAR(4000))
BEGIN
  SELECT `category_name`, `item_name`, `assigned_date`, `updated_date`, `assigned_comment`, `assigned_item_id`, `assigned_category_id`, `assigned_date2`, `assigned_nbr`, `assigned_nbr2`, `assigned_text`, `assigned_text2`, `id`, `assigned_group_id`
    FROM `grp_item_usage`;
END;
