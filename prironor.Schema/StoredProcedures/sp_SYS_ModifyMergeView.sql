DROP PROCEDURE IF EXISTS `sp_SYS_ModifyMergeView`;
CREATE PROCEDURE `sp_SYS_ModifyMergeView`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuser_sec_id` INT, IN `pvworkspace_type_id` INT, IN `pvmerge_type_id` INT, IN `pvcreated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_merge_view` (`user_sec_id`, `workspace_type_id`, `merge_type_id`, `created_date`) VALUES (`pvuser_sec_id`, `pvworkspace_type_id`, `pvmerge_type_id`, `pvcreated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_merge_view` (`id`, `user_sec_id`, `workspace_type_id`, `merge_type_id`, `created_date`) VALUES (`pvid`, `pvuser_sec_id`, `pvworkspace_type_id`, `pvmerge_type_id`, `pvcreated_date`)
      ON DUPLICATE KEY UPDATE `user_sec_id` = VALUES(`user_sec_id`), `workspace_type_id` = VALUES(`workspace_type_id`), `merge_type_id` = VALUES(`merge_type_id`), `created_date` = VALUES(`created_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_merge_view` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
