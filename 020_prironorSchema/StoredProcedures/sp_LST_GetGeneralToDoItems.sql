DROP PROCEDURE IF EXISTS `sp_LST_GetGeneralToDoItems`;
CREATE PROCEDURE `sp_LST_GetGeneralToDoItems`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `record_type`, `record_id`, `description`, `due_date`, `advance_days`, `created_date`, `created_by_user_id`, `created_by_user_name`, `completed_date`, `completed_by_user_id`, `completed_by_user_name`, `updated_date`, `complete_ind`, `assigned_member`, `assigned_group`, `assigned_user`, `assigned_to`
    FROM `todo`;
END;
