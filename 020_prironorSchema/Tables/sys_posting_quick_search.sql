CREATE TABLE IF NOT EXISTS `sys_posting_quick_search` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `avail_id` INT NULL,
  `method_id` INT NULL,
  `comments` TEXT NULL,
  `date_posted` DATETIME NULL,
  `posting_type_name` VARCHAR(255) NULL,
  `amount` DECIMAL(14,4) NULL,
  `method_abbr` VARCHAR(255) NULL,
  `check_number` VARCHAR(255) NULL,
  `associated_to_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
