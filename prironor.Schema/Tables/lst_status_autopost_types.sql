CREATE TABLE IF NOT EXISTS `lst_status_autopost_types` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `type_description` TEXT NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
