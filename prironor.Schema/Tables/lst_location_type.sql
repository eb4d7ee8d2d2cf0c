CREATE TABLE IF NOT EXISTS `lst_location_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `location_type_name` VARCHAR(50) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
