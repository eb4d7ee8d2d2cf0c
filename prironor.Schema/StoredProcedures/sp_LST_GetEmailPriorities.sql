DROP PROCEDURE IF EXISTS `sp_LST_GetEmailPriorities`;
CREATE PROCEDURE `sp_LST_GetEmailPriorities`()
BEGIN
  SELECT `id`, `description`, `default_ind`
    FROM `lst_email_priorities`
   ORDER BY `id`;
END;
