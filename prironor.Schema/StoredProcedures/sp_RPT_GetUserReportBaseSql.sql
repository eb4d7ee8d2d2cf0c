DROP PROCEDURE IF EXISTS `sp_RPT_GetUserReportBaseSql`;
CREATE PROCEDURE `sp_RPT_GetUserReportBaseSql`(IN `pvReport_Id` VARCHAR(4000))
BEGIN
  -- The SQL of user report pvReport_Id: one output column per report column (the catalogue's
  -- tname.cname AS tname_cname, as sp_RPT_GetUserReportColumns names it) over the base table of the
  -- report's workspace (104 members, 105 groups, 106 activities). A catalogue table that has the
  -- record's key (member_id, club_id, act_id) is joined on it, its current row only where it keeps
  -- one; a list table the base table points to (lst_system_list_column) is joined on that column.
  -- A post card also gives its return address (return_address). A computed column gives its
  -- catalogue expression (col_expr). A column of any other table comes back NULL. Sort levels
  -- give the order.
  DECLARE vWs INT;
  DECLARE vType INT;
  DECLARE vBase VARCHAR(64);
  DECLARE vKey VARCHAR(64);
  DECLARE vFrom TEXT;
  SET SESSION group_concat_max_len = 1000000;
  SELECT `workspace_type_id`, `report_type_id` INTO vWs, vType FROM `rpt_user_report` WHERE `id` = `pvReport_Id`;
  SET vBase = CASE WHEN vWs IN (2, 105) THEN 'clubs' WHEN vWs IN (3, 106) THEN 'e_activity' ELSE 'members' END;
  SET vKey = CASE vBase WHEN 'clubs' THEN 'club_id' WHEN 'e_activity' THEN 'act_id' ELSE 'member_id' END;

  DROP TEMPORARY TABLE IF EXISTS `tmp_rpt_tables`;
  CREATE TEMPORARY TABLE `tmp_rpt_tables` (`tname` VARCHAR(64) PRIMARY KEY, `join_clause` TEXT NULL);
  INSERT INTO `tmp_rpt_tables` (`tname`)
  SELECT DISTINCT m.`tname` FROM `rpt_user_report_column` c JOIN `sys_column_meta_data` m ON m.`id` = c.`column_id`
   WHERE c.`udf_report_id` = `pvReport_Id` AND m.`tname` IS NOT NULL;
  -- Joined on the record's key.
  UPDATE `tmp_rpt_tables` t
     SET t.`join_clause` = CONCAT(' left join `', t.`tname`, '` on `', t.`tname`, '`.`', vKey, '` = `', vBase, '`.`id`',
           IFNULL((SELECT CONCAT(' and `', t.`tname`, '`.`', MIN(i.`column_name`), '` = ''Y''') FROM information_schema.columns i
                    WHERE i.`table_schema` = DATABASE() AND i.`table_name` = t.`tname` AND i.`column_name` IN ('current_ind', 'display_ind')), ''))
   WHERE t.`tname` <> vBase
     AND EXISTS (SELECT 1 FROM information_schema.columns i WHERE i.`table_schema` = DATABASE() AND i.`table_name` = t.`tname` AND i.`column_name` = vKey);
  -- Joined as a list the base table points to.
  UPDATE `tmp_rpt_tables` t
     SET t.`join_clause` = (SELECT CONCAT(' left join `', t.`tname`, '` on `', t.`tname`, '`.`id` = `', vBase, '`.`', MIN(r.`column_name`), '`')
                              FROM `lst_system_list_definitions` d JOIN `lst_system_list_column` r ON r.`list_id` = d.`id`
                             WHERE d.`table_name` = t.`tname` AND r.`table_name` = vBase
)
   WHERE t.`tname` <> vBase AND t.`join_clause` IS NULL;
  UPDATE `tmp_rpt_tables` SET `join_clause` = '' WHERE `tname` = vBase;
  SELECT CONCAT('from `', vBase, '`', IFNULL(GROUP_CONCAT(`join_clause` ORDER BY `tname` SEPARATOR ''), '')) INTO vFrom FROM `tmp_rpt_tables`;

  SELECT CONCAT('select `', vBase, '`.`id` AS `record_id`',
                IFNULL(GROUP_CONCAT(CONCAT(', ', IF(t.`join_clause` IS NOT NULL AND (i.`column_name` IS NOT NULL OR m.`col_expr` IS NOT NULL), IFNULL(m.`col_expr`, CONCAT('`', m.`tname`, '`.`', m.`cname`, '`')), 'NULL'),
                                           ' AS `', m.`tname`, '_', m.`cname`, '`')
                                    ORDER BY c.`column_level`, c.`column_order`, c.`id` SEPARATOR ''), ''),
                -- A post card (ReportTypeEnum 5) prints the return address beside its fields.
                IF(vType = 5, ', fn_GetReportReturnAddress() AS `return_address`', '')) AS `select_stmt`,
         vFrom AS `from_stmt`,
         CONCAT('order by ', IFNULL(GROUP_CONCAT(IF(c.`sort_level_id` > 0 AND t.`join_clause` IS NOT NULL AND (i.`column_name` IS NOT NULL OR m.`col_expr` IS NOT NULL),
                                                    CONCAT(IFNULL(m.`col_expr`, CONCAT('`', m.`tname`, '`.`', m.`cname`, '`')), IF(c.`sort_descending_ind` = 'Y', ' desc', '')), NULL)
                                                 ORDER BY c.`sort_level_id` SEPARATOR ', '), CONCAT('`', vBase, '`.`id`'))) AS `order_by_stmt`
    FROM `rpt_user_report_column` c
    JOIN `sys_column_meta_data` m ON m.`id` = c.`column_id`
    LEFT JOIN `tmp_rpt_tables` t ON t.`tname` = m.`tname`
    LEFT JOIN information_schema.columns i ON i.`table_schema` = DATABASE() AND i.`table_name` = m.`tname` AND i.`column_name` = m.`cname`
   WHERE c.`udf_report_id` = `pvReport_Id`;
  DROP TEMPORARY TABLE IF EXISTS `tmp_rpt_tables`;
END;
