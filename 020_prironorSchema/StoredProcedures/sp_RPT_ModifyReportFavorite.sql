DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportFavorite`;
CREATE PROCEDURE `sp_RPT_ModifyReportFavorite`(IN `pvReportId` INT, IN `pvCurrentUserId` INT, IN `pvIsFavorite` TINYINT)
BEGIN
  -- Favourites are kept per user.
  IF pvIsFavorite THEN
    INSERT IGNORE INTO rpt_report_favorite (report_id, user_sec_id) VALUES (pvReportId, pvCurrentUserId);
  ELSE
    DELETE FROM rpt_report_favorite WHERE report_id = pvReportId AND user_sec_id = pvCurrentUserId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
