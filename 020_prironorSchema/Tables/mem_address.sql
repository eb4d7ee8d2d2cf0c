CREATE TABLE IF NOT EXISTS `mem_address` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `formatted_address` VARCHAR(255) NULL,
  `city` VARCHAR(255) NULL,
  `state` VARCHAR(255) NULL,
  `county` VARCHAR(255) NULL,
  `zip` VARCHAR(255) NULL,
  `country_name` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
