DROP PROCEDURE IF EXISTS `sp_LST_ModifyCity`;
CREATE PROCEDURE `sp_LST_ModifyCity`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcity_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_city` (`city_name`, `default_ind`) VALUES (`pvcity_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_city` (`id`, `city_name`, `default_ind`) VALUES (`pvid`, `pvcity_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `city_name` = VALUES(`city_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_city` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
