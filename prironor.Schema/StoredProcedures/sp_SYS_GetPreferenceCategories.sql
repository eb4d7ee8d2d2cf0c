DROP PROCEDURE IF EXISTS `sp_SYS_GetPreferenceCategories`;
CREATE PROCEDURE `sp_SYS_GetPreferenceCategories`(IN `pvApplication_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `display_name`, `category_name`, `description`
    FROM `sys_preference_categories`
   ORDER BY `id`;
END;
