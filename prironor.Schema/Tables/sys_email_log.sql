CREATE TABLE IF NOT EXISTS `sys_email_log` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `sent_email_id` INT NULL,
  `record_id` INT NULL,
  `sent_name` VARCHAR(255) NULL,
  `sent_addr` VARCHAR(255) NULL,
  `email_flag_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
