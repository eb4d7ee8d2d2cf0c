CREATE TABLE IF NOT EXISTS `lst_status_interest` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `statusname` VARCHAR(255) NULL,
  `annual_percent` DECIMAL(14,4) NULL,
  `compounding_period_name` VARCHAR(255) NULL,
  `current_thru` DATETIME NULL,
  `posting_type_name` VARCHAR(255) NULL,
  `status_id` INT NULL,
  `compounding_period_id` INT NULL,
  `accrual_day` INT NULL,
  `accrual_month` INT NULL,
  `accrual_month_name` VARCHAR(255) NULL,
  `last_posted` DATETIME NULL,
  `min_amount` DECIMAL(14,4) NULL,
  `posting_type_id` INT NULL,
  `post_comment` VARCHAR(200) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
