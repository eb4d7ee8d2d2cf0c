CREATE TABLE IF NOT EXISTS `sys_email_address_target` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `email` VARCHAR(255) NULL,
  `removed_address` VARCHAR(255) NULL,
  `new_email` VARCHAR(255) NULL,
  `move_to_comments_ind` CHAR(1) NULL,
  `comment_text` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
