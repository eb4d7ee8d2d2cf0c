CREATE TABLE IF NOT EXISTS `sys_custom_field_column_meta_data` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `tname` VARCHAR(255) NULL,
  `cname` VARCHAR(255) NULL,
  `ColumnDisplayName` VARCHAR(255) NULL,
  `column_type_id` INT NULL,
  `column_display_type_id` INT NULL,
  `data_length` INT NULL,
  `allow_null_ind` CHAR(1) NULL,
  `record_usage_id` INT NULL,
  `criteria_type_id` INT NULL,
  `column_alias` VARCHAR(255) NULL,
  `orig_display_name` VARCHAR(255) NULL,
  `act_search_ind` CHAR(1) NULL,
  `sort_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
