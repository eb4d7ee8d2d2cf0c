CREATE TABLE IF NOT EXISTS `mem_related_members` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `member_name` VARCHAR(255) NULL,
  `relationship_type_name` VARCHAR(255) NULL,
  `rel_date` DATETIME NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
