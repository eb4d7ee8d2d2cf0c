DROP PROCEDURE IF EXISTS `sp_LST_GetPhoneTypes`;
CREATE PROCEDURE `sp_LST_GetPhoneTypes`()
BEGIN
  SELECT `id`, `description`, `default_hm_ind`, `default_wk_ind`, `default_oth_ind`
    FROM `lst_phone_type`;
END;
