DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserTab`;
CREATE PROCEDURE `sp_SYS_ModifyUserTab`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuser_sec_id` INT, IN `pvworkspace_tab_id` INT, IN `pvvisible_ind` CHAR(1), IN `pvsort_order` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_user_tab` (`user_sec_id`, `workspace_tab_id`, `visible_ind`, `sort_order`) VALUES (`pvuser_sec_id`, `pvworkspace_tab_id`, `pvvisible_ind`, `pvsort_order`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_user_tab` (`id`, `user_sec_id`, `workspace_tab_id`, `visible_ind`, `sort_order`) VALUES (`pvid`, `pvuser_sec_id`, `pvworkspace_tab_id`, `pvvisible_ind`, `pvsort_order`)
      ON DUPLICATE KEY UPDATE `user_sec_id` = VALUES(`user_sec_id`), `workspace_tab_id` = VALUES(`workspace_tab_id`), `visible_ind` = VALUES(`visible_ind`), `sort_order` = VALUES(`sort_order`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_user_tab` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
