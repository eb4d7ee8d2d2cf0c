DROP PROCEDURE IF EXISTS `sp_SYS_GetViewTableGrouping`;
CREATE PROCEDURE `sp_SYS_GetViewTableGrouping`()
BEGIN
  SELECT `ViewName`, `AreaName`
    FROM `sys_view_table_grouping`;
END;
