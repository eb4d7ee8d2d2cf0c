CREATE TABLE IF NOT EXISTS `lst_gender` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `gender_name` VARCHAR(15) NULL,
  `gender_abbr` VARCHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
