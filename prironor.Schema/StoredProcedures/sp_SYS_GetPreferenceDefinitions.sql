DROP PROCEDURE IF EXISTS `sp_SYS_GetPreferenceDefinitions`;
CREATE PROCEDURE `sp_SYS_GetPreferenceDefinitions`(IN `pvApplication_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `category_id`, `parent_preference_id`, `display_label`, `display_type_id`, `max_length`, `min_value`, `max_value`, `default_value`, `description`, `scope_id`, `visible_ind`, `storage_id`
    FROM `sys_preference_definitions`
   ORDER BY `category_id`, `id`;
END;
