CREATE TABLE IF NOT EXISTS `lst_custom_field_option` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `cf_column_id` INT NULL,
  `list_value` TEXT NULL,
  `sort_order` INT NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
