DROP PROCEDURE IF EXISTS `sp_SYS_ModifySavedQuery`;
CREATE PROCEDURE `sp_SYS_ModifySavedQuery`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvquery_name` VARCHAR(50), IN `pvworkspace_type_id` INT, IN `pvquery_type_id` INT, IN `pvuser_defined_ind` CHAR(1), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_saved_query` (`query_name`, `workspace_type_id`, `query_type_id`, `user_defined_ind`, `default_ind`) VALUES (`pvquery_name`, `pvworkspace_type_id`, `pvquery_type_id`, `pvuser_defined_ind`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_saved_query` (`id`, `query_name`, `workspace_type_id`, `query_type_id`, `user_defined_ind`, `default_ind`) VALUES (`pvid`, `pvquery_name`, `pvworkspace_type_id`, `pvquery_type_id`, `pvuser_defined_ind`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `query_name` = VALUES(`query_name`), `workspace_type_id` = VALUES(`workspace_type_id`), `query_type_id` = VALUES(`query_type_id`), `user_defined_ind` = VALUES(`user_defined_ind`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_saved_query` WHERE `id` = `pvid`;
  END IF;
  -- A workspace has one default: marking this one clears the others.
  IF pvAction IN (1, 2) AND `pvdefault_ind` = 'Y' THEN
    UPDATE `sys_saved_query` SET `default_ind` = 'N' WHERE `workspace_type_id` = `pvworkspace_type_id` AND `id` <> vId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
