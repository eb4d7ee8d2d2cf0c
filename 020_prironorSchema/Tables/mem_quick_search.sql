CREATE TABLE IF NOT EXISTS `mem_quick_search` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `fullname` VARCHAR(255) NULL,
  `email` VARCHAR(255) NULL,
  `statusname` VARCHAR(255) NULL,
  `display_name` VARCHAR(255) NULL,
  `first_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
