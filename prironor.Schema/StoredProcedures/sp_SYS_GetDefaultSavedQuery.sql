DROP PROCEDURE IF EXISTS `sp_SYS_GetDefaultSavedQuery`;
CREATE PROCEDURE `sp_SYS_GetDefaultSavedQuery`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- The saved query a workspace runs when it opens: the one marked default, if any.
  SELECT `id`, `query_name`, `workspace_type_id`, `query_type_id`, `user_defined_ind`, `default_ind`
    FROM `sys_saved_query`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`)
     AND `default_ind` = 'Y'
   ORDER BY `id`
   LIMIT 1;
END;
