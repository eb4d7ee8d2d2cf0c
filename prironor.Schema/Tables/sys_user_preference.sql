CREATE TABLE IF NOT EXISTS `sys_user_preference` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `preference_id` INT NULL,
  `scope_id` INT NULL,
  `preference_value` TEXT NULL,
  `user_sec_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
