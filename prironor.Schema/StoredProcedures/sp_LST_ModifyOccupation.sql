DROP PROCEDURE IF EXISTS `sp_LST_ModifyOccupation`;
CREATE PROCEDURE `sp_LST_ModifyOccupation`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvoccupation_name` VARCHAR(50), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_occupation` (`occupation_name`, `default_ind`) VALUES (`pvoccupation_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_occupation` (`id`, `occupation_name`, `default_ind`) VALUES (`pvid`, `pvoccupation_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `occupation_name` = VALUES(`occupation_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_occupation` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
