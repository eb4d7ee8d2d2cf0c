CREATE TABLE IF NOT EXISTS `sys_active_user` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) NULL,
  `last_login_date` DATETIME NULL,
  `login_address` VARCHAR(255) NULL,
  `real_name` VARCHAR(255) NULL,
  `user_phone` VARCHAR(255) NULL,
  `user_email` VARCHAR(255) NULL,
  `comments` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
