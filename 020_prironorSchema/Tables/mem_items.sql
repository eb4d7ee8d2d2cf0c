CREATE TABLE IF NOT EXISTS `mem_items` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `assigned_date` DATETIME NULL,
  `item_name` VARCHAR(255) NULL,
  `assigned_comment` TEXT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
