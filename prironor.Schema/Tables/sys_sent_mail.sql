CREATE TABLE IF NOT EXISTS `sys_sent_mail` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `priority_id` INT NULL,
  `profile_id` INT NULL,
  `subject` VARCHAR(255) NULL,
  `message` TEXT NULL,
  `sent_date` DATETIME NULL,
  `embed_ind` CHAR(1) NULL,
  `email_type_id` INT NULL,
  `sent_by_user_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
