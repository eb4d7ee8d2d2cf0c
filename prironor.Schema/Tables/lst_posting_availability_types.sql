CREATE TABLE IF NOT EXISTS `lst_posting_availability_types` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `description` TEXT NULL,
  `display_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
