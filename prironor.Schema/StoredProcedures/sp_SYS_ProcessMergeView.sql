DROP PROCEDURE IF EXISTS `sp_SYS_ProcessMergeView`;
CREATE PROCEDURE `sp_SYS_ProcessMergeView`(IN `pvMergeViewId` INT, IN `pvShortDateFormat` VARCHAR(50), IN `pvCurrentUserId` INT)
BEGIN
  -- The merge data of a merge view: one row per merge source record (a member, or a group for a
  -- group merge) with RecordId, RecordName, EmailAddress and MergeViewId, which the text control
  -- reads, and one column per embedded field of the document (sys_merge_column), named as the
  -- field. A field's value is its catalogue column (sys_column_meta_data tname.cname, by the
  -- field's column id) of the record, or, for a field not in the catalogue, the record's own
  -- column of the field's name. Dates follow pvShortDateFormat (DateTimeHelper: DMY or MDY).
  DECLARE vDone INT DEFAULT 0;
  DECLARE vWorkspace INT;
  DECLARE vBase, vLink, vTable, vColumn, vName, vType, vFilter, vDateFormat VARCHAR(255);
  DECLARE vNames TEXT DEFAULT '';
  DECLARE vSql TEXT;
  DECLARE cFields CURSOR FOR
    SELECT c.`embedded_name`, d.`tname`, d.`cname`
      FROM `sys_merge_column` c
      LEFT JOIN `sys_column_meta_data` d ON d.`id` = c.`column_id`
     WHERE c.`merge_view_id` = `pvMergeViewId`
     ORDER BY c.`column_order`, c.`id`;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET vDone = 1;

  SELECT `workspace_type_id` INTO vWorkspace FROM `sys_merge_view` WHERE `id` = `pvMergeViewId`;
  SET vBase = IF(vWorkspace = 2, 'clubs', 'members');
  SET vLink = IF(vWorkspace = 2, 'club_id', 'member_id');
  SET vDateFormat = CASE `pvShortDateFormat` WHEN 'DMY' THEN '%d/%m/%Y' WHEN 'YMD' THEN '%Y-%m-%d' ELSE '%m/%d/%Y' END;
  SET vSql = 'SELECT s.`record_id` AS `RecordId`, s.`record_name` AS `RecordName`, s.`email_address` AS `EmailAddress`, s.`merge_view_id` AS `MergeViewId`';

  OPEN cFields;
  fields: LOOP
    SET vDone = 0, vTable = NULL, vColumn = NULL, vType = NULL;
    FETCH cFields INTO vName, vTable, vColumn;
    IF vDone = 1 THEN LEAVE fields; END IF;
    SET vName = REPLACE(IFNULL(vName, ''), '`', '');
    IF vName = '' OR FIND_IN_SET(REPLACE(vName, ',', ''), vNames) > 0 THEN ITERATE fields; END IF;
    SET vNames = CONCAT(vNames, ',', REPLACE(vName, ',', ''));
    SET vDone = 0;
    SELECT `DATA_TYPE` INTO vType FROM information_schema.COLUMNS
     WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` = vColumn;
    IF vType IS NULL THEN
      SET vDone = 0, vTable = vBase, vColumn = vName;
      SELECT `DATA_TYPE` INTO vType FROM information_schema.COLUMNS
       WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` = vColumn;
    END IF;
    -- How the field's table reaches the record: the record itself, its member_id/club_id, or
    -- record_id with the workspace type; an address row prefers the current one.
    SET vFilter = NULL;
    IF vType IS NOT NULL THEN
      IF vTable = vBase THEN
        SET vFilter = 'x.`id` = s.`record_id`';
      ELSEIF EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` = vLink) THEN
        SET vFilter = CONCAT('x.`', vLink, '` = s.`record_id`');
      ELSEIF (SELECT COUNT(*) FROM information_schema.COLUMNS WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` IN ('record_id', 'workspace_type_id')) = 2 THEN
        SET vFilter = CONCAT('x.`record_id` = s.`record_id` AND x.`workspace_type_id` = ', IF(vWorkspace = 2, 2, 1));
      END IF;
    END IF;
    IF vFilter IS NULL THEN
      SET vSql = CONCAT(vSql, ', NULL AS `', vName, '`');
    ELSE
      IF EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` = 'display_ind') THEN
        SET vFilter = CONCAT(vFilter, ' ORDER BY x.`display_ind` = ''Y'' DESC');
      ELSEIF EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = vTable AND `COLUMN_NAME` = 'current_ind') THEN
        SET vFilter = CONCAT(vFilter, ' ORDER BY x.`current_ind` = ''Y'' DESC');
      END IF;
      SET vSql = CONCAT(vSql, ', (SELECT ',
                        IF(vType IN ('date', 'datetime', 'timestamp'), CONCAT('DATE_FORMAT(x.`', vColumn, '`, ''', vDateFormat, ''')'), CONCAT('x.`', vColumn, '`')),
                        ' FROM `', vTable, '` x WHERE ', vFilter, ' LIMIT 1) AS `', vName, '`');
    END IF;
  END LOOP;
  CLOSE cFields;

  SET @vMergeSql = CONCAT(vSql, ' FROM `sys_merge_source` s WHERE s.`merge_view_id` = ? ORDER BY s.`id`');
  SET @vMergeViewId = `pvMergeViewId`;
  PREPARE stmtMerge FROM @vMergeSql;
  EXECUTE stmtMerge USING @vMergeViewId;
  DEALLOCATE PREPARE stmtMerge;
END;
