CREATE TABLE IF NOT EXISTS `lst_occupation` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `occupation_name` VARCHAR(50) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
