CREATE TABLE IF NOT EXISTS `act_not_found_log` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_sec_id` INT NULL,
  `act_id` INT NULL,
  `search_datetime` DATETIME NULL,
  `search_value` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
