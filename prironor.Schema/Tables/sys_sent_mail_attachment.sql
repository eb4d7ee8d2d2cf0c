CREATE TABLE IF NOT EXISTS `sys_sent_mail_attachment` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `att_name` VARCHAR(255) NULL,
  `sent_email_id` INT NULL,
  `att_content_id` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
