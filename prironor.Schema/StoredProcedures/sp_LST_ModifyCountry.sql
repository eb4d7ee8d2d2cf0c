DROP PROCEDURE IF EXISTS `sp_LST_ModifyCountry`;
CREATE PROCEDURE `sp_LST_ModifyCountry`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcountry_name` VARCHAR(255), IN `pvcountry_abbr` VARCHAR(255), IN `pvaddress_format_id` INT, IN `pvaddress_format_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_country` (`country_name`, `country_abbr`, `address_format_id`, `address_format_name`, `default_ind`) VALUES (`pvcountry_name`, `pvcountry_abbr`, `pvaddress_format_id`, `pvaddress_format_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_country` (`id`, `country_name`, `country_abbr`, `address_format_id`, `address_format_name`, `default_ind`) VALUES (`pvid`, `pvcountry_name`, `pvcountry_abbr`, `pvaddress_format_id`, `pvaddress_format_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `country_name` = VALUES(`country_name`), `country_abbr` = VALUES(`country_abbr`), `address_format_id` = VALUES(`address_format_id`), `address_format_name` = VALUES(`address_format_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_country` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
