DROP PROCEDURE IF EXISTS `sp_MEM_PreviewItems`;
CREATE PROCEDURE `sp_MEM_PreviewItems`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `assigned_date`, `item_name`, `assigned_comment`
    FROM `mem_items`;
END;
