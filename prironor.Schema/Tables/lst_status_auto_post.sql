CREATE TABLE IF NOT EXISTS `lst_status_auto_post` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `status_id` INT NULL,
  `statusname` VARCHAR(255) NULL,
  `autopost_type_id` INT NULL,
  `autopost_type_name` VARCHAR(255) NULL,
  `posting_type_id` INT NULL,
  `posting_type_name` VARCHAR(255) NULL,
  `amount` DECIMAL(14,4) NULL,
  `post_day` INT NULL,
  `post_month` INT NULL,
  `post_month_name` VARCHAR(255) NULL,
  `post_year` INT NULL,
  `comments` VARCHAR(100) NULL,
  `current_thru` DATETIME NULL,
  `last_posted` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
