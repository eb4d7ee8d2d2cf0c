DROP PROCEDURE IF EXISTS `sp_LST_ModifyCounty`;
CREATE PROCEDURE `sp_LST_ModifyCounty`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcounty_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_county` (`county_name`, `default_ind`) VALUES (`pvcounty_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_county` (`id`, `county_name`, `default_ind`) VALUES (`pvid`, `pvcounty_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `county_name` = VALUES(`county_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_county` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
