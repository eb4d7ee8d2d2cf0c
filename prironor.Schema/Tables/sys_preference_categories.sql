CREATE TABLE IF NOT EXISTS `sys_preference_categories` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `display_name` VARCHAR(255) NULL,
  `category_name` VARCHAR(255) NULL,
  `description` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
