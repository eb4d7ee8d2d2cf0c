CREATE TABLE IF NOT EXISTS `mem_contact` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `hmphone` VARCHAR(255) NULL,
  `wkphone` VARCHAR(255) NULL,
  `othphone` VARCHAR(255) NULL,
  `email` VARCHAR(255) NULL,
  `website` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
