DROP PROCEDURE IF EXISTS `sp_RPT_ModifyReport`;
CREATE PROCEDURE `sp_RPT_ModifyReport`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvactive_title` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `rpt_report` (`active_title`) VALUES (`pvactive_title`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `rpt_report` (`id`, `active_title`) VALUES (`pvid`, `pvactive_title`)
      ON DUPLICATE KEY UPDATE `active_title` = VALUES(`active_title`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `rpt_report` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
