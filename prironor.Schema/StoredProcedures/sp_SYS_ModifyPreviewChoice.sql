DROP PROCEDURE IF EXISTS `sp_SYS_ModifyPreviewChoice`;
CREATE PROCEDURE `sp_SYS_ModifyPreviewChoice`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuser_sec_id` INT, IN `pvpreview_type_id` INT, IN `pvpreview_position_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_preview_choice` (`user_sec_id`, `preview_type_id`, `preview_position_id`) VALUES (`pvuser_sec_id`, `pvpreview_type_id`, `pvpreview_position_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_preview_choice` (`id`, `user_sec_id`, `preview_type_id`, `preview_position_id`) VALUES (`pvid`, `pvuser_sec_id`, `pvpreview_type_id`, `pvpreview_position_id`)
      ON DUPLICATE KEY UPDATE `user_sec_id` = VALUES(`user_sec_id`), `preview_type_id` = VALUES(`preview_type_id`), `preview_position_id` = VALUES(`preview_position_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_preview_choice` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
