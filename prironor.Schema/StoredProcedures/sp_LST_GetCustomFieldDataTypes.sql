DROP PROCEDURE IF EXISTS `sp_LST_GetCustomFieldDataTypes`;
CREATE PROCEDURE `sp_LST_GetCustomFieldDataTypes`()
BEGIN
  SELECT `id`, `db_col_type`, `display_name`, `allow_length_ind`, `cf_max_length`, `default_ind`
    FROM `lst_custom_field_data_types`;
END;
