CREATE TABLE IF NOT EXISTS `lst_address_format` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `format_name` VARCHAR(50) NULL,
  `line1` VARCHAR(255) NULL,
  `line2` VARCHAR(255) NULL,
  `line3` VARCHAR(255) NULL,
  `line4` VARCHAR(255) NULL,
  `line5` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
