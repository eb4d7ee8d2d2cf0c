CREATE TABLE IF NOT EXISTS `sys_view` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `view_name` VARCHAR(50) NULL,
  `workspace_type_id` INT NULL,
  `query_id` INT NULL,
  `system_ind` CHAR(1) NULL,
  `active_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
