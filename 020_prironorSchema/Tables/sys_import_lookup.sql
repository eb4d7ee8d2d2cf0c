CREATE TABLE IF NOT EXISTS `sys_import_lookup` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `table_name` VARCHAR(255) NULL,
  `code_value` TEXT NULL,
  `code_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
