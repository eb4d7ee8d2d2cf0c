CREATE TABLE IF NOT EXISTS `lst_custom_field_options` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `list_value` TEXT NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
