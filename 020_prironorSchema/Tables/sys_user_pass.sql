CREATE TABLE IF NOT EXISTS `sys_user_pass` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `userpass` VARCHAR(255) NULL,
  `username` VARCHAR(16) NULL,
  `user_email` VARCHAR(250) NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
