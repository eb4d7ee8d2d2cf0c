DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportFavorite`;
CREATE PROCEDURE `sp_RPT_ModifyReportFavorite`(IN `pvReportId` INT, IN `pvCurrentUserId` INT, IN `pvIsFavorite` TINYINT)
BEGIN
  -- The report list reads the flag back as my_favorite.
  UPDATE rpt_report SET my_favorite = IF(pvIsFavorite, 'Y', 'N') WHERE id = pvReportId;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
