DROP PROCEDURE IF EXISTS `sp_RPT_ProcessReportCriteriaKey`;
CREATE PROCEDURE `sp_RPT_ProcessReportCriteriaKey`(IN `pvCriteriaKey` VARCHAR(255), IN `pvSequence` INT, IN `pvReportId` INT, IN `pvReportWhereKey` VARCHAR(255))
BEGIN
  -- Adds the search staged under the criteria key to statement pvSequence of the report's SQL
  -- (rpt_report_ddl, saved under the same key): after the report's own where, at the
  -- pvReportWhereKey mark, "and <base>.id in (the records the criteria select)", the base being the
  -- table of the report's workspace (members, clubs, e_activity, postings) as the workspace lists
  -- select them (sp_SYS_BuildCriteriaWhere). The statements of the report's earlier runs go.
  DECLARE vWs INT;
  DECLARE vBase VARCHAR(64);
  DECLARE vWhere, vJoins, vFilter MEDIUMTEXT;

  UPDATE sys_user_criteria SET ReportId = pvReportId WHERE CriteriaKey = pvCriteriaKey;
  DELETE FROM rpt_report_ddl WHERE report_id = pvReportId AND criteria_key <> pvCriteriaKey;
  UPDATE rpt_report_ddl SET report_id = pvReportId WHERE criteria_key = pvCriteriaKey;

  SET vWs = IFNULL((SELECT workspace_type_id FROM rpt_report WHERE id = pvReportId),
                   (SELECT WorkspaceTypeId FROM sys_user_criteria WHERE CriteriaKey = pvCriteriaKey ORDER BY id LIMIT 1));
  SET vBase = fn_GetWorkspaceBaseTable(vWs);
  IF vBase IS NOT NULL THEN
    CALL sp_SYS_LoadWorkspaceJoins(vBase);
    CALL sp_SYS_BuildCriteriaWhere(vBase, pvCriteriaKey, vWhere);
    IF vWhere IS NOT NULL THEN
      CALL sp_SYS_BuildWorkspaceJoins(0, vWhere, vJoins);
      SET vFilter = CONCAT('`', vBase, '`.`id` in (select `', vBase, '`.`id` from `', vBase, '` ', vJoins, ' where ', vWhere, ')');
      UPDATE rpt_report_ddl
         SET where_stmt = IF(LOWER(LEFT(TRIM(IFNULL(where_stmt, '')), 5)) = 'where',
                             CONCAT('where (', TRIM(SUBSTRING(TRIM(where_stmt), 6)), ')', pvReportWhereKey, 'and ', vFilter),
                             CONCAT(pvReportWhereKey, 'where ', vFilter))
       WHERE criteria_key = pvCriteriaKey AND seq = pvSequence;
    END IF;
  END IF;
END;
