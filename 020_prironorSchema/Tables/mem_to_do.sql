CREATE TABLE IF NOT EXISTS `mem_to_do` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `due_date` DATETIME NULL,
  `description` TEXT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
