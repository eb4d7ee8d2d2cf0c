CREATE TABLE IF NOT EXISTS `sys_sent_mail_recipient_list` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `sent_name` VARCHAR(100) NULL,
  `sent_addr` VARCHAR(250) NULL,
  `sent_email_id` INT NULL,
  `record_id` INT NULL,
  `email_flag_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
