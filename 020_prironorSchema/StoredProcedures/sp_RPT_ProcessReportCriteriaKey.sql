DROP PROCEDURE IF EXISTS `sp_RPT_ProcessReportCriteriaKey`;
CREATE PROCEDURE `sp_RPT_ProcessReportCriteriaKey`(IN `pvCriteriaKey` VARCHAR(255), IN `pvSequence` INT, IN `pvReportId` INT, IN `pvReportWhereKey` VARCHAR(255))
BEGIN
  -- The staged criteria rows of the key are tied to the report they were entered for.
  UPDATE sys_user_criteria SET ReportId = pvReportId WHERE CriteriaKey = pvCriteriaKey;
END;
