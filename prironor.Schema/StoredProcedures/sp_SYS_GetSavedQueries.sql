DROP PROCEDURE IF EXISTS `sp_SYS_GetSavedQueries`;
CREATE PROCEDURE `sp_SYS_GetSavedQueries`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `query_name`, `workspace_type_id`, `query_type_id`, `user_defined_ind`, `default_ind`
    FROM `sys_saved_query`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`);
END;
