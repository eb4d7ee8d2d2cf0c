DROP PROCEDURE IF EXISTS `sp_SYS_BuildWorkspaceJoins`;
CREATE PROCEDURE `sp_SYS_BuildWorkspaceJoins`(IN `pvForDisplay` TINYINT, IN `pvSqlText` MEDIUMTEXT, OUT `pvJoins` MEDIUMTEXT)
BEGIN
  -- The joins of tmp_ws_join (sp_SYS_LoadWorkspaceJoins) that the SQL text names as `table`.,
  -- with the tables those joins name in turn, in join order. pvForDisplay chooses the display
  -- joins (one row per record), else the criteria joins.
  DECLARE vOrd INT;
  DECLARE vTable VARCHAR(64);
  DECLARE vJoin TEXT;
  DECLARE vText MEDIUMTEXT DEFAULT IFNULL(pvSqlText, '');

  SET pvJoins = '';
  SET vOrd = (SELECT MAX(`ord`) FROM tmp_ws_join);
  WHILE vOrd IS NOT NULL DO
    SET vTable = (SELECT `tname` FROM tmp_ws_join WHERE `ord` = vOrd LIMIT 1);
    SET vJoin = (SELECT IF(pvForDisplay, `disp_join`, `crit_join`) FROM tmp_ws_join WHERE `ord` = vOrd LIMIT 1);
    IF vJoin IS NOT NULL AND LOCATE(CONCAT('`', vTable, '`.'), vText) > 0 THEN
      SET pvJoins = CONCAT(vJoin, ' ', pvJoins);
      SET vText = CONCAT(vText, ' ', vJoin);
    END IF;
    SET vOrd = (SELECT MAX(`ord`) FROM tmp_ws_join WHERE `ord` < vOrd);
  END WHILE;
END;
