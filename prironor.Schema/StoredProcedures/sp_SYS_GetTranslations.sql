DROP PROCEDURE IF EXISTS `sp_SYS_GetTranslations`;
CREATE PROCEDURE `sp_SYS_GetTranslations`()
BEGIN
  SELECT `keyword_id`, `keyword_name`, `language_id`, `language_name`, `capitalized`, `lowercase`
    FROM `sys_translations`
   ORDER BY `keyword_id`, `language_id`;
END;
