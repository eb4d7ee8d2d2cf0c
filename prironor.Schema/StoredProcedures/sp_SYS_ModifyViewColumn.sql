DROP PROCEDURE IF EXISTS `sp_SYS_ModifyViewColumn`;
CREATE PROCEDURE `sp_SYS_ModifyViewColumn`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvview_id` INT, IN `pvcolumn_id` INT, IN `pvdisplay_name` VARCHAR(255), IN `pvcolumn_order` INT, IN `pvcolumn_width` INT, IN `pvalignment_id` INT, IN `pvcase_id` INT, IN `pvsort_level_id` INT, IN `pvsort_descending_ind` CHAR(1), IN `pvhide_column_ind` CHAR(1), IN `pvhide_heading_ind` CHAR(1), IN `pvsearchable_ind` CHAR(1), IN `pvpre_text` TEXT, IN `pvpost_text` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_view_column` (`view_id`, `column_id`, `display_name`, `column_order`, `column_width`, `alignment_id`, `case_id`, `sort_level_id`, `sort_descending_ind`, `hide_column_ind`, `hide_heading_ind`, `searchable_ind`, `pre_text`, `post_text`) VALUES (`pvview_id`, `pvcolumn_id`, `pvdisplay_name`, `pvcolumn_order`, `pvcolumn_width`, `pvalignment_id`, `pvcase_id`, `pvsort_level_id`, `pvsort_descending_ind`, `pvhide_column_ind`, `pvhide_heading_ind`, `pvsearchable_ind`, `pvpre_text`, `pvpost_text`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_view_column` (`id`, `view_id`, `column_id`, `display_name`, `column_order`, `column_width`, `alignment_id`, `case_id`, `sort_level_id`, `sort_descending_ind`, `hide_column_ind`, `hide_heading_ind`, `searchable_ind`, `pre_text`, `post_text`) VALUES (`pvid`, `pvview_id`, `pvcolumn_id`, `pvdisplay_name`, `pvcolumn_order`, `pvcolumn_width`, `pvalignment_id`, `pvcase_id`, `pvsort_level_id`, `pvsort_descending_ind`, `pvhide_column_ind`, `pvhide_heading_ind`, `pvsearchable_ind`, `pvpre_text`, `pvpost_text`)
      ON DUPLICATE KEY UPDATE `view_id` = VALUES(`view_id`), `column_id` = VALUES(`column_id`), `display_name` = VALUES(`display_name`), `column_order` = VALUES(`column_order`), `column_width` = VALUES(`column_width`), `alignment_id` = VALUES(`alignment_id`), `case_id` = VALUES(`case_id`), `sort_level_id` = VALUES(`sort_level_id`), `sort_descending_ind` = VALUES(`sort_descending_ind`), `hide_column_ind` = VALUES(`hide_column_ind`), `hide_heading_ind` = VALUES(`hide_heading_ind`), `searchable_ind` = VALUES(`searchable_ind`), `pre_text` = VALUES(`pre_text`), `post_text` = VALUES(`post_text`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_view_column` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
