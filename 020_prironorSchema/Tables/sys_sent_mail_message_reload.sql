CREATE TABLE IF NOT EXISTS `sys_sent_mail_message_reload` (
  `sent_email_id` INT NOT NULL AUTO_INCREMENT,
  `subject` VARCHAR(255) NULL,
  `message` TEXT NULL,
  `priority_id` INT NULL,
  `profile_id` INT NULL,
  `attachment_list` VARCHAR(255) NULL,
  PRIMARY KEY (`sent_email_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
