DROP PROCEDURE IF EXISTS `sp_SYS_BuildCriteriaWhere`;
CREATE PROCEDURE `sp_SYS_BuildCriteriaWhere`(IN `pvBase` VARCHAR(64), IN `pvCriteriaKey` TEXT, OUT `pvWhere` MEDIUMTEXT)
BEGIN
  -- The search condition of a criteria key over the tables of tmp_ws_join (sp_SYS_LoadWorkspaceJoins),
  -- NULL when the key stages nothing. A record-refresh key (sys_user_criteria_pk_refresh) selects
  -- its records; otherwise each staged sys_user_criteria row, in Sequence order, gives
  -- "lparen column operator value rparen" joined by the previous row's And/Or. The column is the
  -- catalogue's tname.cname (or its expression); the value is read from the criteria row itself, so
  -- no entered text becomes SQL. Dates compare by day and take the relative codes of
  -- lst_relative_dates ("REL +n" is today plus n days) and "a|b" ranges; Y/N columns take any other
  -- value as "any"; checked lists ("3,7") and the IN operator match any of their ids.
  DECLARE vDone INT DEFAULT 0;
  DECLARE vFirst INT DEFAULT 1;
  DECLARE vId INT;
  DECLARE vLparen, vOperator, vRparen, vBool, vPrevBool, vTable VARCHAR(255);
  DECLARE vValue, vValueUpper TEXT;
  DECLARE vCriteriaType INT;
  DECLARE vExpr, vV, vS, vE, vD, vCond, vOp TEXT;
  DECLARE vPk TEXT;
  DECLARE vOpen, vClose INT;
  DECLARE cur CURSOR FOR
    SELECT uc.`id`, uc.`Lparen`, uc.`Operator`, uc.`DataValue`, uc.`Rparen`, uc.`BooleanOperator`, c.`tname`,
           IFNULL(c.`col_expr`, CONCAT('`', c.`tname`, '`.`', c.`cname`, '`')), c.`criteria_type_id`
      FROM `sys_user_criteria` uc
      LEFT JOIN `vw_column_catalogue` c ON c.`id` = uc.`ColumnId`
     WHERE uc.`CriteriaKey` = pvCriteriaKey
     ORDER BY uc.`Sequence`, uc.`id`;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET vDone = 1;

  SET pvWhere = NULL;
  SET vPk = (SELECT GROUP_CONCAT(`id`) FROM `sys_user_criteria_pk_refresh` WHERE `CriteriaKey` = pvCriteriaKey);
  IF vPk IS NOT NULL THEN
    SET pvWhere = CONCAT('`', pvBase, '`.`id` IN (SELECT `PkDataValue` FROM `sys_user_criteria_pk_refresh` WHERE `id` IN (', vPk, '))');
  ELSE
    OPEN cur;
    read_loop: LOOP
      FETCH cur INTO vId, vLparen, vOperator, vValue, vRparen, vBool, vTable, vExpr, vCriteriaType;
      IF vDone THEN
        LEAVE read_loop;
      END IF;

      SET vOp = UPPER(TRIM(IFNULL(vOperator, '=')));
      SET vOp = CASE
        WHEN vOp IN ('=', '<>', '<', '<=', '>', '>=', 'LIKE', 'NOT LIKE', 'IN') THEN vOp
        WHEN vOp = '!=' THEN '<>'
        WHEN vOp IN ('[A,B]', 'WITHIN RANGE ([A,B])') THEN 'RANGE'
        ELSE '=' END;
      SET vV = CONCAT('(SELECT `DataValue` FROM `sys_user_criteria` WHERE `id` = ', vId, ')');
      SET vValueUpper = UPPER(TRIM(IFNULL(vValue, '')));

      IF vTable IS NULL OR NOT (vTable = pvBase OR EXISTS (SELECT 1 FROM tmp_ws_join WHERE `tname` = vTable)) THEN
        -- A column this workspace cannot reach restricts nothing.
        SET vCond = '1 = 1';
      ELSEIF vCriteriaType IN (5, 10, 13) THEN
        -- Dates: the day, or the first and last day of a relative range.
        SET vS = CASE
          WHEN vValueUpper LIKE 'REL%' THEN
            CONCAT('DATE_ADD(CURDATE(), INTERVAL ', CAST(REPLACE(TRIM(SUBSTRING(vValueUpper, 4)), '+', '') AS SIGNED), ' DAY)')
          WHEN vValueUpper = 'CD' THEN 'CURDATE()'
          WHEN vValueUpper IN ('FDM', 'TM') THEN 'DATE_SUB(CURDATE(), INTERVAL DAYOFMONTH(CURDATE()) - 1 DAY)'
          WHEN vValueUpper = 'LDM' THEN 'LAST_DAY(CURDATE())'
          WHEN vValueUpper IN ('FDY', 'TY') THEN 'MAKEDATE(YEAR(CURDATE()), 1)'
          WHEN vValueUpper = 'LDY' THEN 'DATE_SUB(MAKEDATE(YEAR(CURDATE()) + 1, 1), INTERVAL 1 DAY)'
          WHEN vValueUpper = 'TW' THEN 'DATE_SUB(CURDATE(), INTERVAL WEEKDAY(CURDATE()) DAY)'
          WHEN vValueUpper = 'LM' THEN 'DATE_SUB(DATE_SUB(CURDATE(), INTERVAL DAYOFMONTH(CURDATE()) - 1 DAY), INTERVAL 1 MONTH)'
          WHEN vValueUpper = 'NM' THEN 'DATE_ADD(DATE_SUB(CURDATE(), INTERVAL DAYOFMONTH(CURDATE()) - 1 DAY), INTERVAL 1 MONTH)'
          WHEN vValueUpper = 'LY' THEN 'MAKEDATE(YEAR(CURDATE()) - 1, 1)'
          WHEN vValueUpper = 'NY' THEN 'MAKEDATE(YEAR(CURDATE()) + 1, 1)'
          WHEN LOCATE('|', vValueUpper) > 0 THEN CONCAT('CAST(SUBSTRING_INDEX(', vV, ', ''|'', 1) AS DATE)')
          ELSE CONCAT('CAST(', vV, ' AS DATE)') END;
        SET vE = CASE
          WHEN vValueUpper IN ('TM') THEN 'LAST_DAY(CURDATE())'
          WHEN vValueUpper IN ('TY') THEN 'DATE_SUB(MAKEDATE(YEAR(CURDATE()) + 1, 1), INTERVAL 1 DAY)'
          WHEN vValueUpper = 'TW' THEN 'DATE_ADD(DATE_SUB(CURDATE(), INTERVAL WEEKDAY(CURDATE()) DAY), INTERVAL 6 DAY)'
          WHEN vValueUpper = 'LM' THEN 'LAST_DAY(DATE_SUB(CURDATE(), INTERVAL 1 MONTH))'
          WHEN vValueUpper = 'NM' THEN 'LAST_DAY(DATE_ADD(CURDATE(), INTERVAL 1 MONTH))'
          WHEN vValueUpper = 'LY' THEN 'DATE_SUB(MAKEDATE(YEAR(CURDATE()), 1), INTERVAL 1 DAY)'
          WHEN vValueUpper = 'NY' THEN 'DATE_SUB(MAKEDATE(YEAR(CURDATE()) + 2, 1), INTERVAL 1 DAY)'
          WHEN vValueUpper NOT LIKE 'REL%' AND LOCATE('|', vValueUpper) > 0 THEN CONCAT('CAST(SUBSTRING_INDEX(', vV, ', ''|'', -1) AS DATE)')
          ELSE vS END;
        SET vD = CONCAT('DATE(', vExpr, ')');
        SET vCond = CASE vOp
          WHEN '<>' THEN CONCAT('NOT (', vD, ' BETWEEN ', vS, ' AND ', vE, ')')
          WHEN '<' THEN CONCAT(vD, ' < ', vS)
          WHEN '<=' THEN CONCAT(vD, ' <= ', vE)
          WHEN '>' THEN CONCAT(vD, ' > ', vE)
          WHEN '>=' THEN CONCAT(vD, ' >= ', vS)
          ELSE CONCAT(vD, ' BETWEEN ', vS, ' AND ', vE) END;
      ELSEIF vCriteriaType IN (3, 4) THEN
        -- Y/N: "A" or "X" (any) restricts nothing; a record without a row in the joined table
        -- (no address) counts as matching.
        IF vValueUpper NOT IN ('Y', 'N') THEN
          SET vCond = '1 = 1';
        ELSE
          SET vCond = CONCAT('IFNULL(', vExpr, ', ', IF(vTable = pvBase, '''N''', vV), ') ', IF(vOp = '<>', '<>', '='), ' ', vV);
        END IF;
      ELSEIF vCriteriaType BETWEEN 500 AND 999 OR vOp = 'IN' THEN
        SET vCond = IF(vOp = '<>', CONCAT('IFNULL(FIND_IN_SET(', vExpr, ', ', vV, '), 0) = 0'), CONCAT('FIND_IN_SET(', vExpr, ', ', vV, ') > 0'));
      ELSEIF vCriteriaType = 1 OR vCriteriaType >= 1000 THEN
        SET vCond = CONCAT('IFNULL(', vExpr, ', '''') ', IF(vOp = 'RANGE', '=', vOp), ' IFNULL(', vV, ', '''')');
      ELSE
        SET vCond = CONCAT(vExpr, ' ', IF(vOp = 'RANGE', '=', vOp), ' ', vV);
      END IF;

      SET pvWhere = CONCAT(IFNULL(pvWhere, ''),
                           IF(vFirst, '', IF(UPPER(TRIM(IFNULL(vPrevBool, ''))) = 'OR', ' OR ', ' AND ')),
                           REPEAT('(', CHAR_LENGTH(IFNULL(vLparen, '')) - CHAR_LENGTH(REPLACE(IFNULL(vLparen, ''), '(', ''))),
                           vCond,
                           REPEAT(')', CHAR_LENGTH(IFNULL(vRparen, '')) - CHAR_LENGTH(REPLACE(IFNULL(vRparen, ''), ')', ''))));
      SET vPrevBool = vBool;
      SET vFirst = 0;
    END LOOP;
    CLOSE cur;

    IF pvWhere IS NOT NULL THEN
      -- Parentheses left open are closed at the end, stray closing ones opened at the start.
      SET vOpen = CHAR_LENGTH(pvWhere) - CHAR_LENGTH(REPLACE(pvWhere, '(', ''));
      SET vClose = CHAR_LENGTH(pvWhere) - CHAR_LENGTH(REPLACE(pvWhere, ')', ''));
      SET pvWhere = CONCAT('(', REPEAT('(', GREATEST(vClose - vOpen, 0)), pvWhere, REPEAT(')', GREATEST(vOpen - vClose, 0)), ')');
    END IF;
  END IF;
END;
