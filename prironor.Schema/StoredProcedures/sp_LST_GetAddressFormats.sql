DROP PROCEDURE IF EXISTS `sp_LST_GetAddressFormats`;
CREATE PROCEDURE `sp_LST_GetAddressFormats`()
BEGIN
  SELECT `id`, `format_name`, `line1`, `line2`, `line3`, `line4`, `line5`, `default_ind`
    FROM `lst_address_format`;
END;
