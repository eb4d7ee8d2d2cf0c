DROP PROCEDURE IF EXISTS `sp_SYS_DeleteUserTabs`;
CREATE PROCEDURE `sp_SYS_DeleteUserTabs`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- sys_user_tab has no workspace type column yet; with one, add: AND `workspace_type_id` = `pvWorkspace_Type_Id`.
  DELETE FROM `sys_user_tab` WHERE `user_sec_id` = `pvUser_Sec_Id`;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
