DROP PROCEDURE IF EXISTS `sp_LST_GetPaymentMethodTypes`;
CREATE PROCEDURE `sp_LST_GetPaymentMethodTypes`()
BEGIN
  SELECT `id`, `method_name`, `method_abbr`, `default_ind`
    FROM `lst_payment_method_type`;
END;
