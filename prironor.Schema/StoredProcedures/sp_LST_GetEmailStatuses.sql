DROP PROCEDURE IF EXISTS `sp_LST_GetEmailStatuses`;
CREATE PROCEDURE `sp_LST_GetEmailStatuses`()
BEGIN
  SELECT `id`, `description`
    FROM `lst_email_statuses`
   ORDER BY `id`;
END;
