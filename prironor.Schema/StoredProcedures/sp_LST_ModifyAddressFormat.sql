DROP PROCEDURE IF EXISTS `sp_LST_ModifyAddressFormat`;
CREATE PROCEDURE `sp_LST_ModifyAddressFormat`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvformat_name` VARCHAR(50), IN `pvline1` VARCHAR(255), IN `pvline2` VARCHAR(255), IN `pvline3` VARCHAR(255), IN `pvline4` VARCHAR(255), IN `pvline5` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_address_format` (`format_name`, `line1`, `line2`, `line3`, `line4`, `line5`, `default_ind`) VALUES (`pvformat_name`, `pvline1`, `pvline2`, `pvline3`, `pvline4`, `pvline5`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_address_format` (`id`, `format_name`, `line1`, `line2`, `line3`, `line4`, `line5`, `default_ind`) VALUES (`pvid`, `pvformat_name`, `pvline1`, `pvline2`, `pvline3`, `pvline4`, `pvline5`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `format_name` = VALUES(`format_name`), `line1` = VALUES(`line1`), `line2` = VALUES(`line2`), `line3` = VALUES(`line3`), `line4` = VALUES(`line4`), `line5` = VALUES(`line5`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_address_format` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
