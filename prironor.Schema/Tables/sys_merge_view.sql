CREATE TABLE IF NOT EXISTS `sys_merge_view` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_sec_id` INT NULL,
  `workspace_type_id` INT NULL,
  `merge_type_id` INT NULL,
  `created_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
