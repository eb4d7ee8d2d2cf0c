DROP PROCEDURE IF EXISTS `sp_SYS_DeleteUserTabs`;
CREATE PROCEDURE `sp_SYS_DeleteUserTabs`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- The user's own settings of this workspace's tabs go; the tabs fall back to their defaults.
  DELETE u FROM `sys_user_tab` u
    JOIN `sys_workspace_tab` t ON t.`id` = u.`workspace_tab_id`
   WHERE u.`user_sec_id` = `pvUser_Sec_Id` AND t.`workspace_type_id` = `pvWorkspace_Type_Id`;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
