DROP PROCEDURE IF EXISTS `sp_LST_ModifyGender`;
CREATE PROCEDURE `sp_LST_ModifyGender`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgender_name` VARCHAR(15), IN `pvgender_abbr` VARCHAR(1), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_gender` (`gender_name`, `gender_abbr`, `default_ind`) VALUES (`pvgender_name`, `pvgender_abbr`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_gender` (`id`, `gender_name`, `gender_abbr`, `default_ind`) VALUES (`pvid`, `pvgender_name`, `pvgender_abbr`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `gender_name` = VALUES(`gender_name`), `gender_abbr` = VALUES(`gender_abbr`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_gender` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
