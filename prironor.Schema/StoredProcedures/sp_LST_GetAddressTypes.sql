DROP PROCEDURE IF EXISTS `sp_LST_GetAddressTypes`;
CREATE PROCEDURE `sp_LST_GetAddressTypes`()
BEGIN
  SELECT `id`, `address_type`, `default_ind`
    FROM `lst_address_type`;
END;
