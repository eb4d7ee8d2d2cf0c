CREATE TABLE IF NOT EXISTS `user_sec` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) NULL,
  `userpass` VARCHAR(255) NULL,
  `sec_group_id` INT NULL,
  `sec_group_name` VARCHAR(255) NULL,
  `active_ind` CHAR(1) NULL,
  `hidden_ind` CHAR(1) NULL,
  `login_ind` CHAR(1) NULL,
  `real_name` VARCHAR(255) NULL,
  `user_email` VARCHAR(255) NULL,
  `user_phone` VARCHAR(255) NULL,
  `user_address` VARCHAR(255) NULL,
  `comments` TEXT NULL,
  `last_login_date` DATETIME NULL,
  `created_date` DATETIME NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
