DROP PROCEDURE IF EXISTS `sp_LST_GetEmailLogTypes`;
CREATE PROCEDURE `sp_LST_GetEmailLogTypes`()
BEGIN
  SELECT `id`, `log_type_name`, `default_ind`
    FROM `lst_email_log_types`
   ORDER BY `id`;
END;
