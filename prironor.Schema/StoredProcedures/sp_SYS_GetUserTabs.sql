DROP PROCEDURE IF EXISTS `sp_SYS_GetUserTabs`;
CREATE PROCEDURE `sp_SYS_GetUserTabs`(IN `pvUser_Sec_Id` INT, IN `pvWorkspace_Type_Id` INT)
BEGIN
  -- Every tab of the workspace, with the user's own visibility and order where the user has a row
  -- (id 0 when not); a tab that can't be hidden is always visible.
  SELECT IFNULL(u.`id`, 0) AS `id`, `pvUser_Sec_Id` AS `user_sec_id`, t.`id` AS `workspace_tab_id`, t.`app_type_id`, t.`tab_name`,
         t.`hideable_ind`, t.`default_visible_ind`, u.`visible_ind` AS `user_visible_ind`,
         IF(t.`hideable_ind` = 'N', 'Y', IFNULL(u.`visible_ind`, t.`default_visible_ind`)) AS `visible_ind`,
         IFNULL(u.`sort_order`, t.`sort_order`) AS `sort_order`
    FROM `sys_workspace_tab` t
    LEFT JOIN `sys_user_tab` u ON u.`workspace_tab_id` = t.`id` AND u.`user_sec_id` = `pvUser_Sec_Id`
   WHERE t.`workspace_type_id` = `pvWorkspace_Type_Id`
   ORDER BY IFNULL(u.`sort_order`, t.`sort_order`), t.`id`;
END;
