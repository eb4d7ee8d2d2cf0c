CREATE TABLE IF NOT EXISTS `sys_column_meta_data` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `tname` VARCHAR(255) NULL,
  `cname` VARCHAR(255) NULL,
  `ColumnDisplayName` VARCHAR(255) NULL,
  `column_type_id` INT NULL,
  `column_type_name` VARCHAR(255) NULL,
  `column_display_type_id` INT NULL,
  `data_length` INT NULL,
  `width_px` INT NULL,
  `width_inch` DOUBLE NULL,
  `allow_null_ind` TINYINT(1) NULL,
  `record_usage_id` INT NULL,
  `criteria_type_name` TEXT NULL,
  `criteria_type_id` INT NULL,
  `area_id` INT NULL,
  `area_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
