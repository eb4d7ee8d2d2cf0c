CREATE TABLE IF NOT EXISTS `sys_deposit_detail` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `deposit_id` INT NULL,
  `posting_id` INT NULL,
  `avail_id` INT NULL,
  `method_id` INT NULL,
  `date_posted` DATETIME NULL,
  `associated_to_name` VARCHAR(255) NULL,
  `posting_type_name` VARCHAR(255) NULL,
  `method_abbr` VARCHAR(255) NULL,
  `check_number` VARCHAR(255) NULL,
  `amount` DECIMAL(14,4) NULL,
  `comments` TEXT NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
