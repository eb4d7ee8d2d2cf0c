DROP PROCEDURE IF EXISTS `sp_LST_ModifyPaymentMethodType`;
CREATE PROCEDURE `sp_LST_ModifyPaymentMethodType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmethod_name` VARCHAR(25), IN `pvmethod_abbr` VARCHAR(3), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_payment_method_type` (`method_name`, `method_abbr`, `default_ind`) VALUES (`pvmethod_name`, `pvmethod_abbr`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_payment_method_type` (`id`, `method_name`, `method_abbr`, `default_ind`) VALUES (`pvid`, `pvmethod_name`, `pvmethod_abbr`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `method_name` = VALUES(`method_name`), `method_abbr` = VALUES(`method_abbr`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_payment_method_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
