DROP PROCEDURE IF EXISTS `sp_SYS_GetWorkspaceList`;
CREATE PROCEDURE `sp_SYS_GetWorkspaceList`(IN `pvWorkspace_Id` INT, IN `pvCriteria_Key` TEXT, IN `pvView_Id` INT, IN `pvLimit` INT, IN `pvOffset` INT, IN `pvCurrentUserId` INT)
BEGIN
  -- The rows of a workspace list, read from the workspace's own table (members, clubs, e_activity,
  -- postings; fn_GetWorkspaceBaseTable): the record id, its name and e-mail address, and one column
  -- ColumnNN per column of the view, NN being the column's place by column_order as
  -- sp_SYS_GetViewColumns gives it in column_alias. The rows are those the criteria key selects
  -- (sp_SYS_BuildCriteriaWhere; a key that stages nothing, such as "DefaultWorkspaceList:1", selects
  -- all), in the order of the view's sort levels, pvLimit rows from pvOffset. A column from a table
  -- with many rows per record (a member's groups) shows them comma separated.
  DECLARE vDone INT DEFAULT 0;
  DECLARE vN INT DEFAULT 0;
  DECLARE vWs INT DEFAULT pvWorkspace_Id;
  DECLARE vViewId INT DEFAULT pvView_Id;
  DECLARE vBase VARCHAR(64);
  DECLARE vTable VARCHAR(255);
  DECLARE vExpr, vColExpr TEXT;
  DECLARE vColumnType, vCaseId, vColumnId INT;
  DECLARE vName, vEmail, vAlias TEXT;
  DECLARE vSelect, vText, vDerived, vJoins, vWhere, vCritJoins, vFilter, vOrder MEDIUMTEXT DEFAULT '';
  DECLARE vPkColumnId INT;
  DECLARE cur CURSOR FOR
    SELECT vc.`column_id`, c.`tname`, IFNULL(c.`col_expr`, CONCAT('`', c.`tname`, '`.`', c.`cname`, '`')), c.`column_type_id`, vc.`case_id`
      FROM `sys_view_column` vc
      LEFT JOIN `vw_column_catalogue` c ON c.`id` = vc.`column_id`
     WHERE vc.`view_id` = vViewId
     ORDER BY vc.`column_order`, vc.`id`
     LIMIT 100;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET vDone = 1;

  SET vBase = fn_GetWorkspaceBaseTable(vWs);
  IF vBase IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The workspace type has no list.';
  END IF;
  CALL sp_SYS_LoadWorkspaceJoins(vBase);

  SET vName = CASE vBase
    WHEN 'members' THEN 'fn_GetMemberName(`members`.`id`, fn_GetDefaultNameFormat())'
    WHEN 'clubs' THEN '`clubs`.`clubname`'
    WHEN 'e_activity' THEN '`e_activity`.`act_name`'
    ELSE 'fn_GetMemberName(`postings`.`member_id`, fn_GetDefaultNameFormat())' END;
  SET vEmail = CASE vBase
    WHEN 'members' THEN '`members`.`email`'
    WHEN 'clubs' THEN '`clubs`.`club_email`'
    WHEN 'postings' THEN '`members`.`email`'
    ELSE 'NULL' END;
  SET vText = CONCAT(vName, ' ', vEmail);
  SET vPkColumnId = IFNULL((SELECT `id` FROM `sys_column_meta_data` WHERE `tname` = vBase AND `cname` = 'id' LIMIT 1), 0);

  OPEN cur;
  col_loop: LOOP
    FETCH cur INTO vColumnId, vTable, vColExpr, vColumnType, vCaseId;
    IF vDone THEN
      LEAVE col_loop;
    END IF;
    SET vAlias = CONCAT('Column', LPAD(vN, 2, '0'));
    IF vTable IS NULL THEN
      SET vExpr = 'NULL';
    ELSEIF vTable = vBase OR EXISTS (SELECT 1 FROM tmp_ws_join WHERE `tname` = vTable AND `disp_join` IS NOT NULL) THEN
      SET vExpr = vColExpr;
      SET vText = CONCAT(vText, ' ', vColExpr);
    ELSEIF EXISTS (SELECT 1 FROM tmp_ws_join WHERE `tname` = vTable) THEN
      -- Many rows per record: their distinct values in one text.
      CALL sp_SYS_BuildWorkspaceJoins(0, vColExpr, vCritJoins);
      SET vDerived = CONCAT(vDerived, ' LEFT JOIN (SELECT `', vBase, '`.`id` AS `rid`, GROUP_CONCAT(DISTINCT ', vColExpr,
                            ' SEPARATOR '', '') AS `v` FROM `', vBase, '` ', vCritJoins, ' GROUP BY `', vBase, '`.`id`) AS `dv', vAlias,
                            '` ON `dv', vAlias, '`.`rid` = `', vBase, '`.`id`');
      SET vExpr = CONCAT('`dv', vAlias, '`.`v`');
    ELSE
      SET vExpr = 'NULL';
    END IF;
    -- Case of text columns (lst_cases): 2 upper, 3 lower, 4 first letter upper.
    IF vColumnType = 1 THEN
      SET vExpr = CASE vCaseId
        WHEN 2 THEN CONCAT('UPPER(', vExpr, ')')
        WHEN 3 THEN CONCAT('LOWER(', vExpr, ')')
        WHEN 4 THEN CONCAT('CONCAT(UPPER(LEFT(', vExpr, ', 1)), LOWER(SUBSTRING(', vExpr, ', 2)))')
        ELSE vExpr END;
    END IF;
    SET vSelect = CONCAT(vSelect, ', ', vExpr, ' AS `', vAlias, '`');
    SET vN = vN + 1;
  END LOOP;
  CLOSE cur;

  CALL sp_SYS_BuildWorkspaceJoins(1, vText, vJoins);

  CALL sp_SYS_BuildCriteriaWhere(vBase, pvCriteria_Key, vWhere);
  IF vWhere IS NOT NULL THEN
    CALL sp_SYS_BuildWorkspaceJoins(0, vWhere, vCritJoins);
    SET vFilter = CONCAT(' WHERE `', vBase, '`.`id` IN (SELECT `', vBase, '`.`id` FROM `', vBase, '` ', vCritJoins, ' WHERE ', vWhere, ')');
  END IF;

  SET vOrder = (SELECT GROUP_CONCAT(CONCAT('`Column', LPAD(t.rn - 1, 2, '0'), '`', IF(t.`sort_descending_ind` = 'Y', ' DESC', ''))
                                    ORDER BY t.`sort_level_id`, t.rn SEPARATOR ', ')
                  FROM (SELECT `sort_level_id`, `sort_descending_ind`, ROW_NUMBER() OVER (ORDER BY `column_order`, `id`) AS rn
                          FROM `sys_view_column` WHERE `view_id` = vViewId) t
                 WHERE t.`sort_level_id` BETWEEN 1 AND 9 AND t.rn <= 100);

  SET @ws_list_sql = CONCAT('SELECT ? AS `CriteriaKey`, ? AS `ViewId`, ', vPkColumnId, ' AS `PkColumnId`, `', vBase, '`.`id` AS `record_id`, ',
                            vName, ' AS `search_name`, ', vEmail, ' AS `email_address`', vSelect,
                            ' FROM `', vBase, '` ', vJoins, vDerived, IFNULL(vFilter, ''),
                            ' ORDER BY ', IFNULL(CONCAT(vOrder, ', '), ''), '`', vBase, '`.`id` LIMIT ? OFFSET ?');
  SET @ws_list_key = pvCriteria_Key;
  SET @ws_list_view = vViewId;
  SET @ws_list_limit = IF(IFNULL(pvLimit, 0) > 0, pvLimit, 2147483647);
  SET @ws_list_offset = GREATEST(IFNULL(pvOffset, 0), 0);
  PREPARE ws_list_stmt FROM @ws_list_sql;
  EXECUTE ws_list_stmt USING @ws_list_key, @ws_list_view, @ws_list_limit, @ws_list_offset;
  DEALLOCATE PREPARE ws_list_stmt;
END;
