DROP PROCEDURE IF EXISTS `sp_LST_ModifyLocationType`;
CREATE PROCEDURE `sp_LST_ModifyLocationType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvlocation_type_name` VARCHAR(50), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_location_type` (`location_type_name`, `default_ind`) VALUES (`pvlocation_type_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_location_type` (`id`, `location_type_name`, `default_ind`) VALUES (`pvid`, `pvlocation_type_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `location_type_name` = VALUES(`location_type_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_location_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
