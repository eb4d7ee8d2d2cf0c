DROP PROCEDURE IF EXISTS `sp_SYS_ModifyMergeSource`;
CREATE PROCEDURE `sp_SYS_ModifyMergeSource`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmerge_view_id` INT, IN `pvrecord_id` INT, IN `pvrecord_name` VARCHAR(255), IN `pvemail_address` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_merge_source` (`merge_view_id`, `record_id`, `record_name`, `email_address`) VALUES (`pvmerge_view_id`, `pvrecord_id`, `pvrecord_name`, `pvemail_address`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_merge_source` (`id`, `merge_view_id`, `record_id`, `record_name`, `email_address`) VALUES (`pvid`, `pvmerge_view_id`, `pvrecord_id`, `pvrecord_name`, `pvemail_address`)
      ON DUPLICATE KEY UPDATE `merge_view_id` = VALUES(`merge_view_id`), `record_id` = VALUES(`record_id`), `record_name` = VALUES(`record_name`), `email_address` = VALUES(`email_address`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_merge_source` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
