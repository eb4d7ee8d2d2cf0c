CREATE TABLE IF NOT EXISTS `lst_payment_method_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `method_name` VARCHAR(25) NULL,
  `method_abbr` VARCHAR(3) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
