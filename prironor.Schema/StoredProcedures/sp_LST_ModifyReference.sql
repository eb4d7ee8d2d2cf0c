DROP PROCEDURE IF EXISTS `sp_LST_ModifyReference`;
CREATE PROCEDURE `sp_LST_ModifyReference`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvreference_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_reference` (`reference_name`, `default_ind`) VALUES (`pvreference_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_reference` (`id`, `reference_name`, `default_ind`) VALUES (`pvid`, `pvreference_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `reference_name` = VALUES(`reference_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_reference` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
