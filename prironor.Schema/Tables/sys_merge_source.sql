CREATE TABLE IF NOT EXISTS `sys_merge_source` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `merge_view_id` INT NULL,
  `record_id` INT NULL,
  `record_name` VARCHAR(255) NULL,
  `email_address` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
