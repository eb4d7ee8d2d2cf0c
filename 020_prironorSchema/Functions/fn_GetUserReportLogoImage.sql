DROP FUNCTION IF EXISTS `fn_GetUserReportLogoImage`;
CREATE FUNCTION `fn_GetUserReportLogoImage`(pUdfReportId INT) RETURNS LONGBLOB READS SQL DATA
BEGIN
  -- The report logo (blob type 5, BlobDataType.ReportLogo); the newest one when several are stored.
  RETURN (SELECT `blob_data` FROM `sys_blob_data` WHERE `blob_type_id` = 5 ORDER BY `id` DESC LIMIT 1);
END;
