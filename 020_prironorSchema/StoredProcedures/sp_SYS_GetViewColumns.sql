DROP PROCEDURE IF EXISTS `sp_SYS_GetViewColumns`;
CREATE PROCEDURE `sp_SYS_GetViewColumns`(IN `pvView_Id` INT)
BEGIN
  SELECT `id`, `view_id`, `column_id`, `column_alias`, `column_type_id`, `column_type_name`, `column_display_type_id`, `criteria_type_id`, `area_name`, `orig_display_name`, `display_name`, `column_order`, `column_width`, `alignment_id`, `case_id`, `sort_level_id`, `sort_level_name`, `sort_descending_ind`, `hide_column_ind`, `hide_heading_ind`, `searchable_ind`, `pre_text`, `post_text`
    FROM `sys_view_column`
   WHERE (`pvView_Id` IS NULL OR `view_id` = `pvView_Id`);
END;
