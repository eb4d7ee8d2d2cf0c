DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserCriteriaPkRefresh`;
CREATE PROCEDURE `sp_SYS_ModifyUserCriteriaPkRefresh`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvUserSecId` INT, IN `pvCriteriaKey` TEXT, IN `pvWorkspaceTypeId` INT, IN `pvPkDataValue` INT, IN `pvBooleanOperator` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_user_criteria_pk_refresh` (`UserSecId`, `CriteriaKey`, `WorkspaceTypeId`, `PkDataValue`, `BooleanOperator`) VALUES (`pvUserSecId`, `pvCriteriaKey`, `pvWorkspaceTypeId`, `pvPkDataValue`, `pvBooleanOperator`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_user_criteria_pk_refresh` (`id`, `UserSecId`, `CriteriaKey`, `WorkspaceTypeId`, `PkDataValue`, `BooleanOperator`) VALUES (`pvid`, `pvUserSecId`, `pvCriteriaKey`, `pvWorkspaceTypeId`, `pvPkDataValue`, `pvBooleanOperator`)
      ON DUPLICATE KEY UPDATE `UserSecId` = VALUES(`UserSecId`), `CriteriaKey` = VALUES(`CriteriaKey`), `WorkspaceTypeId` = VALUES(`WorkspaceTypeId`), `PkDataValue` = VALUES(`PkDataValue`), `BooleanOperator` = VALUES(`BooleanOperator`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_user_criteria_pk_refresh` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
