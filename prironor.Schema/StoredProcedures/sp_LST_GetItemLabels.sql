DROP PROCEDURE IF EXISTS `sp_LST_GetItemLabels`;
CREATE PROCEDURE `sp_LST_GetItemLabels`()
BEGIN
  SELECT `id`, `label_name`, `label_text`, `column_name`, `display_ind`
    FROM `lst_item_label`;
END;
