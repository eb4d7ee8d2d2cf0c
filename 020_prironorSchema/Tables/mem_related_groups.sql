CREATE TABLE IF NOT EXISTS `mem_related_groups` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `group_name` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
