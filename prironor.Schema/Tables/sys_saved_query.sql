CREATE TABLE IF NOT EXISTS `sys_saved_query` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `query_name` VARCHAR(50) NULL,
  `workspace_type_id` INT NULL,
  `query_type_id` INT NULL,
  `user_defined_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
