CREATE TABLE IF NOT EXISTS `sys_record_lock` (
  `workspace_type_id` INT NOT NULL,
  `record_id` INT NOT NULL,
  `user_sec_id` INT NULL,
  `locked_on` DATETIME NULL,
  PRIMARY KEY (`workspace_type_id`, `record_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
