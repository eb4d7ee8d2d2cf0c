DROP PROCEDURE IF EXISTS `sp_SYS_StageSavedQuery`;
CREATE PROCEDURE `sp_SYS_StageSavedQuery`(IN `pvCriteriaKey` VARCHAR(255), IN `pvQueryId` INT, IN `pvWorkspaceTypeId` INT, IN `pvCurrentUserId` INT)
BEGIN
  -- The saved query's criteria rows are staged under the criteria key for the current user.
  IF NOT EXISTS (SELECT 1 FROM sys_saved_query WHERE id = pvQueryId) THEN
    SELECT 1 AS ReturnValue, 'The saved query was not found.' AS ErrorMessage;
  ELSE
    DELETE FROM sys_user_criteria WHERE CriteriaKey = pvCriteriaKey AND UserSecId = pvCurrentUserId;
    INSERT INTO sys_user_criteria (WorkspaceTypeId, QueryTypeId, CriteriaKey, UserSecId, ColumnId, Sequence, Lparen, Operator, DataValue, Rparen, BooleanOperator, DataValueDisplay)
    SELECT pvWorkspaceTypeId, q.query_type_id, pvCriteriaKey, pvCurrentUserId, c.column_id, c.sequence, c.lparen, c.operator, c.data_value, c.rparen, c.boolean_operator, c.data_value_display
      FROM sys_query_criteria c JOIN sys_saved_query q ON q.id = c.query_id
     WHERE c.query_id = pvQueryId
     ORDER BY c.sequence;
    SELECT 0 AS ReturnValue, '' AS ErrorMessage;
  END IF;
END;
