DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailAddressTarget`;
CREATE PROCEDURE `sp_SYS_ModifyEmailAddressTarget`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvnew_email` VARCHAR(255), IN `pvmove_to_comments_ind` CHAR(1), IN `pvcomment_text` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_email_address_target` (`workspace_type_id`, `new_email`, `move_to_comments_ind`, `comment_text`) VALUES (`pvworkspace_type_id`, `pvnew_email`, `pvmove_to_comments_ind`, `pvcomment_text`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_email_address_target` (`id`, `workspace_type_id`, `new_email`, `move_to_comments_ind`, `comment_text`) VALUES (`pvid`, `pvworkspace_type_id`, `pvnew_email`, `pvmove_to_comments_ind`, `pvcomment_text`)
      ON DUPLICATE KEY UPDATE `workspace_type_id` = VALUES(`workspace_type_id`), `new_email` = VALUES(`new_email`), `move_to_comments_ind` = VALUES(`move_to_comments_ind`), `comment_text` = VALUES(`comment_text`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_email_address_target` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
