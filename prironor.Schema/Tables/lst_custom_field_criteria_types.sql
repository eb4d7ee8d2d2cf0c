CREATE TABLE IF NOT EXISTS `lst_custom_field_criteria_types` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `cf_style_name` VARCHAR(255) NULL,
  `list_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
