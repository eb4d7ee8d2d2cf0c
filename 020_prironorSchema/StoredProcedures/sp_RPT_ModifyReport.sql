DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReport`;
CREATE PROCEDURE `sp_RPT_ModifyReport`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvactive_title` VARCHAR(255), IN `pvsystem_ind` CHAR(1), IN `pvcustom_ind` CHAR(1), IN `pvuser_ind` CHAR(1), IN `pvmy_favorite` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report` (`active_title`, `system_ind`, `custom_ind`, `user_ind`, `my_favorite`) VALUES (`pvactive_title`, `pvsystem_ind`, `pvcustom_ind`, `pvuser_ind`, `pvmy_favorite`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report` (`id`, `active_title`, `system_ind`, `custom_ind`, `user_ind`, `my_favorite`) VALUES (`pvid`, `pvactive_title`, `pvsystem_ind`, `pvcustom_ind`, `pvuser_ind`, `pvmy_favorite`)
      ON DUPLICATE KEY UPDATE `active_title` = VALUES(`active_title`), `system_ind` = VALUES(`system_ind`), `custom_ind` = VALUES(`custom_ind`), `user_ind` = VALUES(`user_ind`), `my_favorite` = VALUES(`my_favorite`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
