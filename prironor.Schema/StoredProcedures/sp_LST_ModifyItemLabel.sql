DROP PROCEDURE IF EXISTS `sp_LST_ModifyItemLabel`;
CREATE PROCEDURE `sp_LST_ModifyItemLabel`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvlabel_name` VARCHAR(20), IN `pvlabel_text` VARCHAR(10), IN `pvcolumn_name` VARCHAR(255), IN `pvdisplay_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_item_label` (`label_name`, `label_text`, `column_name`, `display_ind`) VALUES (`pvlabel_name`, `pvlabel_text`, `pvcolumn_name`, `pvdisplay_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_item_label` (`id`, `label_name`, `label_text`, `column_name`, `display_ind`) VALUES (`pvid`, `pvlabel_name`, `pvlabel_text`, `pvcolumn_name`, `pvdisplay_ind`)
      ON DUPLICATE KEY UPDATE `label_name` = VALUES(`label_name`), `label_text` = VALUES(`label_text`), `column_name` = VALUES(`column_name`), `display_ind` = VALUES(`display_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_item_label` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
