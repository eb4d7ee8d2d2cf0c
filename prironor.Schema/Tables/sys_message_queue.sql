CREATE TABLE IF NOT EXISTS `sys_message_queue` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `message_type_id` INT NULL,
  `message_key` TEXT NULL,
  `message_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
