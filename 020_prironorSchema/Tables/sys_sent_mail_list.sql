CREATE TABLE IF NOT EXISTS `sys_sent_mail_list` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `record_id` INT NULL,
  `sent_email_id` INT NULL,
  `message` TEXT NULL,
  `priority_id` INT NULL,
  `profile_id` INT NULL,
  `sent_by_user_id` INT NULL,
  `sent_date` DATETIME NULL,
  `sent_by_name` VARCHAR(255) NULL,
  `subject` VARCHAR(250) NULL,
  `recipient_count` BIGINT NULL,
  `priority_name` VARCHAR(255) NULL,
  `embed_ind` CHAR(1) NULL,
  `profile_name` VARCHAR(30) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
