CREATE TABLE IF NOT EXISTS `lst_country` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `country_name` VARCHAR(255) NULL,
  `country_abbr` VARCHAR(255) NULL,
  `address_format_id` INT NULL,
  `address_format_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
