DROP PROCEDURE IF EXISTS `sp_MEM_PreviewItems`;
CREATE PROCEDURE `sp_MEM_PreviewItems`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The items assigned to the member, newest first.
  SELECT u.`assigned_date`, IFNULL(i.`item_name`, u.`item_name`) AS `item_name`, u.`assigned_comment`
    FROM `mem_item_usage` u
    LEFT JOIN `lst_item` i ON i.`id` = u.`assigned_item_id`
   WHERE u.`assigned_member_id` = `pvMember_ID`
   ORDER BY u.`assigned_date` DESC, u.`id` DESC;
END;
