DROP PROCEDURE IF EXISTS `sp_LST_ModifyItemCategory`;
CREATE PROCEDURE `sp_LST_ModifyItemCategory`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvcategory_name` VARCHAR(25), IN `pvsort_order` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_item_category` (`workspace_type_id`, `category_name`, `sort_order`) VALUES (`pvworkspace_type_id`, `pvcategory_name`, `pvsort_order`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_item_category` (`id`, `workspace_type_id`, `category_name`, `sort_order`) VALUES (`pvid`, `pvworkspace_type_id`, `pvcategory_name`, `pvsort_order`)
      ON DUPLICATE KEY UPDATE `workspace_type_id` = VALUES(`workspace_type_id`), `category_name` = VALUES(`category_name`), `sort_order` = VALUES(`sort_order`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_item_category` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
