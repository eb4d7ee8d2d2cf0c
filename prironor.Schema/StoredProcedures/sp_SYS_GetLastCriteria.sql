DROP PROCEDURE IF EXISTS `sp_SYS_GetLastCriteria`;
CREATE PROCEDURE `sp_SYS_GetLastCriteria`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT, IN `pvReport_Id` INT, IN `pvDocument_Id` INT)
BEGIN
  -- The user's last search in this workspace, report and document: the criteria staged under the
  -- latest key, as query lines in Sequence order.
  DECLARE vKey TEXT;
  SET vKey = (SELECT `CriteriaKey` FROM `sys_user_criteria`
               WHERE `UserSecId` = pvUser_Sec_Id AND `WorkspaceTypeId` = pvWorkspace_Type_Id
                 AND IFNULL(`ReportId`, 0) = IFNULL(pvReport_Id, 0) AND IFNULL(`DocumentId`, 0) = IFNULL(pvDocument_Id, 0)
               ORDER BY `id` DESC LIMIT 1);
  SELECT uc.`id`, NULL AS `query_id`, uc.`Sequence` AS `sequence`, uc.`Lparen` AS `lparen`, uc.`ColumnId` AS `column_id`,
         c.`cname` AS `column_name`, c.`ColumnDisplayName` AS `column_display_name`, uc.`Operator` AS `operator`,
         uc.`DataValue` AS `data_value`, uc.`DataValueDisplay` AS `data_value_display`, uc.`Rparen` AS `rparen`,
         uc.`BooleanOperator` AS `boolean_operator`, uc.`QueryTypeId` AS `query_type_id`
    FROM `sys_user_criteria` uc
    LEFT JOIN `vw_column_catalogue` c ON c.`id` = uc.`ColumnId`
   WHERE uc.`CriteriaKey` = vKey AND uc.`UserSecId` = pvUser_Sec_Id
   ORDER BY uc.`Sequence`, uc.`id`;
END;
