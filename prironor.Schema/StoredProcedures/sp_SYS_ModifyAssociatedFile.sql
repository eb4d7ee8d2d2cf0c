DROP PROCEDURE IF EXISTS `sp_SYS_ModifyAssociatedFile`;
CREATE PROCEDURE `sp_SYS_ModifyAssociatedFile`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvfile_desc` VARCHAR(50), IN `pvfile_type` VARCHAR(10), IN `pvupdated_date` DATETIME, IN `pvid` INT, IN `pvrecord_id` INT, IN `pvworkspace_type_id` INT, IN `pvfile_path` VARCHAR(255), IN `pvfile_data` LONGBLOB)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_associated_file` (`file_desc`, `file_type`, `updated_date`, `record_id`, `workspace_type_id`, `file_path`, `file_data`) VALUES (`pvfile_desc`, `pvfile_type`, `pvupdated_date`, `pvrecord_id`, `pvworkspace_type_id`, `pvfile_path`, `pvfile_data`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_associated_file` (`file_desc`, `file_type`, `updated_date`, `id`, `record_id`, `workspace_type_id`, `file_path`, `file_data`) VALUES (`pvfile_desc`, `pvfile_type`, `pvupdated_date`, `pvid`, `pvrecord_id`, `pvworkspace_type_id`, `pvfile_path`, `pvfile_data`)
      ON DUPLICATE KEY UPDATE `file_desc` = VALUES(`file_desc`), `file_type` = VALUES(`file_type`), `updated_date` = VALUES(`updated_date`), `record_id` = VALUES(`record_id`), `workspace_type_id` = VALUES(`workspace_type_id`), `file_path` = VALUES(`file_path`), `file_data` = VALUES(`file_data`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_associated_file` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
