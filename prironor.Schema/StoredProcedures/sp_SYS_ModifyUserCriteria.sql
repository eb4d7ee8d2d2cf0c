DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserCriteria`;
CREATE PROCEDURE `sp_SYS_ModifyUserCriteria`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvWorkspaceTypeId` INT, IN `pvReportId` INT, IN `pvDocumentId` INT, IN `pvQueryTypeId` INT, IN `pvid` INT, IN `pvCriteriaKey` TEXT, IN `pvUserSecId` INT, IN `pvColumnId` INT, IN `pvSequence` SMALLINT, IN `pvLparen` VARCHAR(255), IN `pvOperator` VARCHAR(255), IN `pvDataValue` TEXT, IN `pvRparen` VARCHAR(255), IN `pvBooleanOperator` VARCHAR(255), IN `pvDataValueDisplay` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_user_criteria` (`WorkspaceTypeId`, `ReportId`, `DocumentId`, `QueryTypeId`, `CriteriaKey`, `UserSecId`, `ColumnId`, `Sequence`, `Lparen`, `Operator`, `DataValue`, `Rparen`, `BooleanOperator`, `DataValueDisplay`) VALUES (`pvWorkspaceTypeId`, `pvReportId`, `pvDocumentId`, `pvQueryTypeId`, `pvCriteriaKey`, `pvUserSecId`, `pvColumnId`, `pvSequence`, `pvLparen`, `pvOperator`, `pvDataValue`, `pvRparen`, `pvBooleanOperator`, `pvDataValueDisplay`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_user_criteria` (`WorkspaceTypeId`, `ReportId`, `DocumentId`, `QueryTypeId`, `id`, `CriteriaKey`, `UserSecId`, `ColumnId`, `Sequence`, `Lparen`, `Operator`, `DataValue`, `Rparen`, `BooleanOperator`, `DataValueDisplay`) VALUES (`pvWorkspaceTypeId`, `pvReportId`, `pvDocumentId`, `pvQueryTypeId`, `pvid`, `pvCriteriaKey`, `pvUserSecId`, `pvColumnId`, `pvSequence`, `pvLparen`, `pvOperator`, `pvDataValue`, `pvRparen`, `pvBooleanOperator`, `pvDataValueDisplay`)
      ON DUPLICATE KEY UPDATE `WorkspaceTypeId` = VALUES(`WorkspaceTypeId`), `ReportId` = VALUES(`ReportId`), `DocumentId` = VALUES(`DocumentId`), `QueryTypeId` = VALUES(`QueryTypeId`), `CriteriaKey` = VALUES(`CriteriaKey`), `UserSecId` = VALUES(`UserSecId`), `ColumnId` = VALUES(`ColumnId`), `Sequence` = VALUES(`Sequence`), `Lparen` = VALUES(`Lparen`), `Operator` = VALUES(`Operator`), `DataValue` = VALUES(`DataValue`), `Rparen` = VALUES(`Rparen`), `BooleanOperator` = VALUES(`BooleanOperator`), `DataValueDisplay` = VALUES(`DataValueDisplay`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_user_criteria` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
