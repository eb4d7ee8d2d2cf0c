CREATE TABLE IF NOT EXISTS `mem_duplicate_members` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `display_id` VARCHAR(255) NULL,
  `fullname` VARCHAR(255) NULL,
  `statusname` VARCHAR(255) NULL,
  `address` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
