DROP PROCEDURE IF EXISTS `sp_LST_ModifyState`;
CREATE PROCEDURE `sp_LST_ModifyState`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvstate_name` VARCHAR(30), IN `pvstate_abbr` VARCHAR(5), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_state` (`state_name`, `state_abbr`, `default_ind`) VALUES (`pvstate_name`, `pvstate_abbr`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_state` (`id`, `state_name`, `state_abbr`, `default_ind`) VALUES (`pvid`, `pvstate_name`, `pvstate_abbr`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `state_name` = VALUES(`state_name`), `state_abbr` = VALUES(`state_abbr`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_state` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
