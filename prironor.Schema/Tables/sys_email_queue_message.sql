CREATE TABLE IF NOT EXISTS `sys_email_queue_message` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `email_queue_id` INT NULL,
  `to_record_id` INT NULL,
  `to_name` VARCHAR(255) NULL,
  `to_address_list` VARCHAR(255) NULL,
  `cc_address_list` VARCHAR(255) NULL,
  `bcc_address_list` VARCHAR(255) NULL,
  `message` TEXT NULL,
  `sent_date` DATETIME NULL,
  `email_queue_status_id` INT NULL,
  `email_queue_status_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
