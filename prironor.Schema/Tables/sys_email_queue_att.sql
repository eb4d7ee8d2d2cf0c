CREATE TABLE IF NOT EXISTS `sys_email_queue_att` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `email_queue_id` INT NULL,
  `file_name` VARCHAR(255) NULL,
  `content_id` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
