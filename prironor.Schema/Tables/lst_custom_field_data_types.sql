CREATE TABLE IF NOT EXISTS `lst_custom_field_data_types` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `db_col_type` VARCHAR(255) NULL,
  `display_name` VARCHAR(255) NULL,
  `allow_length_ind` CHAR(1) NULL,
  `cf_max_length` INT NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
