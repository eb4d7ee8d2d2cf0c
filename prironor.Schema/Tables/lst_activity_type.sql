CREATE TABLE IF NOT EXISTS `lst_activity_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `activity_type_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
