DROP PROCEDURE IF EXISTS `sp_SYS_GetPreferenceOptions`;
CREATE PROCEDURE `sp_SYS_GetPreferenceOptions`()
BEGIN
  SELECT `id`, `preference_id`, `display_name`, `data_value`, `sort_order`
    FROM `sys_preference_options`
   ORDER BY `preference_id`, `sort_order`;
END;
