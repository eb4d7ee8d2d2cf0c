DROP PROCEDURE IF EXISTS `sp_SYS_GetViews`;
CREATE PROCEDURE `sp_SYS_GetViews`(IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- The views of a workspace, with the name of the saved query each one runs.
  SELECT v.`id`, v.`view_name`, v.`workspace_type_id`, v.`query_id`, q.`query_name`, v.`system_ind`, v.`active_ind`, v.`default_ind`
    FROM `sys_view` v
    LEFT JOIN `sys_saved_query` q ON q.`id` = v.`query_id`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR v.`workspace_type_id` = `pvWorkspace_Type_Id`)
   ORDER BY v.`view_name`;
END;
