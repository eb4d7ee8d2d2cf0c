DROP PROCEDURE IF EXISTS `sp_LST_ModifyToDoItem`;
CREATE PROCEDURE `sp_LST_ModifyToDoItem`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvrecord_type` INT, IN `pvrecord_id` INT, IN `pvdescription` TEXT, IN `pvdue_date` DATETIME, IN `pvadvance_days` INT, IN `pvcreated_date` DATETIME, IN `pvcreated_by_user_id` INT, IN `pvcompleted_date` DATETIME, IN `pvcompleted_by_user_id` INT, IN `pvupdated_date` DATETIME, IN `pvcomplete_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `todo` (`record_type`, `record_id`, `description`, `due_date`, `advance_days`, `created_date`, `created_by_user_id`, `completed_date`, `completed_by_user_id`, `updated_date`, `complete_ind`) VALUES (`pvrecord_type`, `pvrecord_id`, `pvdescription`, `pvdue_date`, `pvadvance_days`, `pvcreated_date`, `pvcreated_by_user_id`, `pvcompleted_date`, `pvcompleted_by_user_id`, `pvupdated_date`, `pvcomplete_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `todo` (`id`, `record_type`, `record_id`, `description`, `due_date`, `advance_days`, `created_date`, `created_by_user_id`, `completed_date`, `completed_by_user_id`, `updated_date`, `complete_ind`) VALUES (`pvid`, `pvrecord_type`, `pvrecord_id`, `pvdescription`, `pvdue_date`, `pvadvance_days`, `pvcreated_date`, `pvcreated_by_user_id`, `pvcompleted_date`, `pvcompleted_by_user_id`, `pvupdated_date`, `pvcomplete_ind`)
      ON DUPLICATE KEY UPDATE `record_type` = VALUES(`record_type`), `record_id` = VALUES(`record_id`), `description` = VALUES(`description`), `due_date` = VALUES(`due_date`), `advance_days` = VALUES(`advance_days`), `created_date` = VALUES(`created_date`), `created_by_user_id` = VALUES(`created_by_user_id`), `completed_date` = VALUES(`completed_date`), `completed_by_user_id` = VALUES(`completed_by_user_id`), `updated_date` = VALUES(`updated_date`), `complete_ind` = VALUES(`complete_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `todo` WHERE `id` = `pvid`;
  END IF;
  -- The owner of the item by its record type (ToDoRecordTypeEnum: 1 member, 2 group, 3 user), in
  -- the columns the open to-do count reads.
  IF pvAction IN (1, 2) THEN
    UPDATE `todo`
       SET `assigned_member` = IF(`record_type` = 1, `record_id`, NULL),
           `assigned_club` = IF(`record_type` = 2, `record_id`, NULL),
           `assigned_user_id` = IF(`record_type` = 3, `record_id`, NULL)
     WHERE `id` = vId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
