DROP FUNCTION IF EXISTS `fn_GetUserReportLogoImage`;
CREATE FUNCTION `fn_GetUserReportLogoImage`(pUdfReportId INT) RETURNS LONGBLOB READS SQL DATA
BEGIN
  -- The logo saved with the user report: its option_set holds the id of the logo's blob. NULL when
  -- the report has none, and the report then prints the common report logo.
  RETURN (SELECT b.`blob_data` FROM `rpt_user_report` r JOIN `sys_blob_data` b ON b.`id` = CAST(r.`option_set` AS UNSIGNED)
           WHERE r.`id` = pUdfReportId AND r.`option_set` REGEXP '^[0-9]+$');
END;
