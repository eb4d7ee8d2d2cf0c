DROP PROCEDURE IF EXISTS `sp_SYS_GetViews`;
CREATE PROCEDURE `sp_SYS_GetViews`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `view_name`, `workspace_type_id`, `query_id`, `query_name`, `system_ind`, `active_ind`, `default_ind`
    FROM `sys_view`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
