CREATE TABLE IF NOT EXISTS `member_address` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `member_id` INT NULL,
  `city_id` INT NULL,
  `county_id` INT NULL,
  `display_ind` VARCHAR(255) NULL,
  `hmphone` VARCHAR(255) NULL,
  `state_id` INT NULL,
  `zip` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
