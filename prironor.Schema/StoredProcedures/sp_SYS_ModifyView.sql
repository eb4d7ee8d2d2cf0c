DROP PROCEDURE IF EXISTS `sp_SYS_ModifyView`;
CREATE PROCEDURE `sp_SYS_ModifyView`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvview_name` VARCHAR(50), IN `pvworkspace_type_id` INT, IN `pvquery_id` INT, IN `pvsystem_ind` CHAR(1), IN `pvactive_ind` CHAR(1), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_view` (`view_name`, `workspace_type_id`, `query_id`, `system_ind`, `active_ind`, `default_ind`) VALUES (`pvview_name`, `pvworkspace_type_id`, `pvquery_id`, `pvsystem_ind`, `pvactive_ind`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_view` (`id`, `view_name`, `workspace_type_id`, `query_id`, `system_ind`, `active_ind`, `default_ind`) VALUES (`pvid`, `pvview_name`, `pvworkspace_type_id`, `pvquery_id`, `pvsystem_ind`, `pvactive_ind`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `view_name` = VALUES(`view_name`), `workspace_type_id` = VALUES(`workspace_type_id`), `query_id` = VALUES(`query_id`), `system_ind` = VALUES(`system_ind`), `active_ind` = VALUES(`active_ind`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_view` WHERE `id` = `pvid`;
  END IF;
  -- A workspace has one default: marking this one clears the others.
  IF pvAction IN (1, 2) AND `pvdefault_ind` = 'Y' THEN
    UPDATE `sys_view` SET `default_ind` = 'N' WHERE `workspace_type_id` = `pvworkspace_type_id` AND `id` <> vId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
