DROP PROCEDURE IF EXISTS `sp_LST_ModifyItem`;
CREATE PROCEDURE `sp_LST_ModifyItem`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvitem_comment` VARCHAR(100), IN `pvitem_category_id` INT, IN `pvitem_name` VARCHAR(25), IN `pvsort_order` INT, IN `pvactive_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_item` (`item_comment`, `item_category_id`, `item_name`, `sort_order`, `active_ind`) VALUES (`pvitem_comment`, `pvitem_category_id`, `pvitem_name`, `pvsort_order`, `pvactive_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_item` (`id`, `item_comment`, `item_category_id`, `item_name`, `sort_order`, `active_ind`) VALUES (`pvid`, `pvitem_comment`, `pvitem_category_id`, `pvitem_name`, `pvsort_order`, `pvactive_ind`)
      ON DUPLICATE KEY UPDATE `item_comment` = VALUES(`item_comment`), `item_category_id` = VALUES(`item_category_id`), `item_name` = VALUES(`item_name`), `sort_order` = VALUES(`sort_order`), `active_ind` = VALUES(`active_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_item` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
