DROP PROCEDURE IF EXISTS `sp_SYS_ModifyMergeColumn`;
CREATE PROCEDURE `sp_SYS_ModifyMergeColumn`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmerge_view_id` INT, IN `pvcolumn_id` INT, IN `pvembedded_name` VARCHAR(255), IN `pvcolumn_order` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_merge_column` (`merge_view_id`, `column_id`, `embedded_name`, `column_order`) VALUES (`pvmerge_view_id`, `pvcolumn_id`, `pvembedded_name`, `pvcolumn_order`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_merge_column` (`id`, `merge_view_id`, `column_id`, `embedded_name`, `column_order`) VALUES (`pvid`, `pvmerge_view_id`, `pvcolumn_id`, `pvembedded_name`, `pvcolumn_order`)
      ON DUPLICATE KEY UPDATE `merge_view_id` = VALUES(`merge_view_id`), `column_id` = VALUES(`column_id`), `embedded_name` = VALUES(`embedded_name`), `column_order` = VALUES(`column_order`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_merge_column` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
