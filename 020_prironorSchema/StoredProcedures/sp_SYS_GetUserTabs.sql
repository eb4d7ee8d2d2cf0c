DROP PROCEDURE IF EXISTS `sp_SYS_GetUserTabs`;
CREATE PROCEDURE `sp_SYS_GetUserTabs`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `user_sec_id`, `workspace_tab_id`, `app_type_id`, `tab_name`, `hideable_ind`, `default_visible_ind`, `user_visible_ind`, `visible_ind`, `sort_order`
    FROM `sys_user_tab`
   WHERE (`pvUser_Sec_Id` IS NULL OR `user_sec_id` = `pvUser_Sec_Id`);
END;
