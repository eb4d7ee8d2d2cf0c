DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReportDdl`;
CREATE PROCEDURE `sp_RPT_ModifyReportDdl`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcriteria_key` TEXT, IN `pvseq` INT, IN `pvunion_type` INT, IN `pvselect_stmt` TEXT, IN `pvfrom_stmt` TEXT, IN `pvwhere_stmt` TEXT, IN `pvgroup_by_stmt` TEXT, IN `pvorder_by_stmt` TEXT, IN `pvprotected_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    -- A run of a report saves its statements from the first on: the statements saved under the
    -- same criteria key by an earlier run (a reload, another report on the same search) go.
    IF `pvseq` = 1 THEN
      DELETE FROM `rpt_report_ddl` WHERE `criteria_key` = `pvcriteria_key`;
    END IF;
    INSERT INTO `rpt_report_ddl` (`criteria_key`, `seq`, `union_type`, `select_stmt`, `from_stmt`, `where_stmt`, `group_by_stmt`, `order_by_stmt`, `protected_ind`) VALUES (`pvcriteria_key`, `pvseq`, `pvunion_type`, `pvselect_stmt`, `pvfrom_stmt`, `pvwhere_stmt`, `pvgroup_by_stmt`, `pvorder_by_stmt`, `pvprotected_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report_ddl` (`id`, `criteria_key`, `seq`, `union_type`, `select_stmt`, `from_stmt`, `where_stmt`, `group_by_stmt`, `order_by_stmt`, `protected_ind`) VALUES (`pvid`, `pvcriteria_key`, `pvseq`, `pvunion_type`, `pvselect_stmt`, `pvfrom_stmt`, `pvwhere_stmt`, `pvgroup_by_stmt`, `pvorder_by_stmt`, `pvprotected_ind`)
      ON DUPLICATE KEY UPDATE `criteria_key` = VALUES(`criteria_key`), `seq` = VALUES(`seq`), `union_type` = VALUES(`union_type`), `select_stmt` = VALUES(`select_stmt`), `from_stmt` = VALUES(`from_stmt`), `where_stmt` = VALUES(`where_stmt`), `group_by_stmt` = VALUES(`group_by_stmt`), `order_by_stmt` = VALUES(`order_by_stmt`), `protected_ind` = VALUES(`protected_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report_ddl` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
