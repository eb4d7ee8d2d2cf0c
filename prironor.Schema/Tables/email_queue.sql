CREATE TABLE IF NOT EXISTS `email_queue` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `profile_id` INT NULL,
  `sent_by_user_id` INT NULL,
  `queue_date` DATETIME NULL,
  `source_address` VARCHAR(255) NULL,
  `email_priority_id` INT NULL,
  `email_format_id` INT NULL,
  `subject` VARCHAR(250) NULL,
  `raw_message` TEXT NULL,
  `email_queue_status_id` INT NULL,
  `personalized_ind` CHAR(1) NULL,
  `workspace_type_id` INT NULL,
  `sent_by_name` VARCHAR(255) NULL,
  `email_queue_status_name` VARCHAR(255) NULL,
  `message_count` INT NULL,
  `sent_count` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
