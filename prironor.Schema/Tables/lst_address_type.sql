CREATE TABLE IF NOT EXISTS `lst_address_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `address_type` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
