DROP PROCEDURE IF EXISTS `sp_LST_ModifyAddressType`;
CREATE PROCEDURE `sp_LST_ModifyAddressType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvaddress_type` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_address_type` (`address_type`, `default_ind`) VALUES (`pvaddress_type`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_address_type` (`id`, `address_type`, `default_ind`) VALUES (`pvid`, `pvaddress_type`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `address_type` = VALUES(`address_type`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_address_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
