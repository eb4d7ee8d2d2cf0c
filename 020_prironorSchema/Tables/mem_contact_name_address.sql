CREATE TABLE IF NOT EXISTS `mem_contact_name_address` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `member_name` VARCHAR(255) NULL,
  `formatted_address` VARCHAR(255) NULL,
  `hmphone` VARCHAR(255) NULL,
  `hmphone_display` VARCHAR(255) NULL,
  `wkphone_display` VARCHAR(255) NULL,
  `othphone_display` VARCHAR(255) NULL,
  `email` VARCHAR(255) NULL,
  `website` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
