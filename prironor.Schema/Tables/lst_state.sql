CREATE TABLE IF NOT EXISTS `lst_state` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `state_name` VARCHAR(30) NULL,
  `state_abbr` VARCHAR(5) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
