DROP PROCEDURE IF EXISTS `sp_LST_GetEmailStatuses`;
CREATE PROCEDURE `sp_LST_GetEmailStatuses`()
BEGIN
  SELECT *
    FROM `lst_email_statuses`;
END;
