CREATE TABLE IF NOT EXISTS `sys_event_logs` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `log_datetime` DATETIME NULL,
  `username` VARCHAR(255) NULL,
  `area_name` VARCHAR(255) NULL,
  `log_text` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
