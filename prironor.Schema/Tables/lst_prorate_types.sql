CREATE TABLE IF NOT EXISTS `lst_prorate_types` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `display_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
