CREATE TABLE IF NOT EXISTS `sys_column_areas` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `area_name` VARCHAR(255) NULL,
  `workspace_list` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
