DROP PROCEDURE IF EXISTS `sp_MEM_ModifyItemUsage`;
CREATE PROCEDURE `sp_MEM_ModifyItemUsage`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvassigned_date` DATETIME, IN `pvupdated_date` DATETIME, IN `pvassigned_comment` VARCHAR(500), IN `pvassigned_item_id` INT, IN `pvassigned_category_id` INT, IN `pvassigned_date2` DATETIME, IN `pvassigned_nbr` INT, IN `pvassigned_nbr2` INT, IN `pvassigned_text` VARCHAR(20), IN `pvassigned_text2` VARCHAR(20), IN `pvid` INT, IN `pvassigned_member_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_item_usage` (`assigned_date`, `updated_date`, `assigned_comment`, `assigned_item_id`, `assigned_category_id`, `assigned_date2`, `assigned_nbr`, `assigned_nbr2`, `assigned_text`, `assigned_text2`, `assigned_member_id`) VALUES (`pvassigned_date`, `pvupdated_date`, `pvassigned_comment`, `pvassigned_item_id`, `pvassigned_category_id`, `pvassigned_date2`, `pvassigned_nbr`, `pvassigned_nbr2`, `pvassigned_text`, `pvassigned_text2`, `pvassigned_member_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_item_usage` (`assigned_date`, `updated_date`, `assigned_comment`, `assigned_item_id`, `assigned_category_id`, `assigned_date2`, `assigned_nbr`, `assigned_nbr2`, `assigned_text`, `assigned_text2`, `id`, `assigned_member_id`) VALUES (`pvassigned_date`, `pvupdated_date`, `pvassigned_comment`, `pvassigned_item_id`, `pvassigned_category_id`, `pvassigned_date2`, `pvassigned_nbr`, `pvassigned_nbr2`, `pvassigned_text`, `pvassigned_text2`, `pvid`, `pvassigned_member_id`)
      ON DUPLICATE KEY UPDATE `assigned_date` = VALUES(`assigned_date`), `updated_date` = VALUES(`updated_date`), `assigned_comment` = VALUES(`assigned_comment`), `assigned_item_id` = VALUES(`assigned_item_id`), `assigned_category_id` = VALUES(`assigned_category_id`), `assigned_date2` = VALUES(`assigned_date2`), `assigned_nbr` = VALUES(`assigned_nbr`), `assigned_nbr2` = VALUES(`assigned_nbr2`), `assigned_text` = VALUES(`assigned_text`), `assigned_text2` = VALUES(`assigned_text2`), `assigned_member_id` = VALUES(`assigned_member_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_item_usage` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
