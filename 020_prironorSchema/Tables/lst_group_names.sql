CREATE TABLE IF NOT EXISTS `lst_group_names` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `clubname` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
