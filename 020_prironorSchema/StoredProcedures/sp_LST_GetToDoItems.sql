DROP PROCEDURE IF EXISTS `sp_LST_GetToDoItems`;
CREATE PROCEDURE `sp_LST_GetToDoItems`(IN `pvRecordType` INT, IN `pvRecordId` INT)
BEGIN
  SELECT `id`, `record_type`, `record_id`, `description`, `due_date`, `advance_days`, `created_date`, `created_by_user_id`, `created_by_user_name`, `completed_date`, `completed_by_user_id`, `completed_by_user_name`, `updated_date`, `complete_ind`, `assigned_group`, `assigned_member`
    FROM `todo`
   WHERE (`pvRecordType` IS NULL OR `record_type` = `pvRecordType`)
     AND (`pvRecordId` IS NULL OR `record_id` = `pvRecordId`);
END;
