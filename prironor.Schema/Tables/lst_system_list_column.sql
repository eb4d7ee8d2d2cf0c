CREATE TABLE IF NOT EXISTS `lst_system_list_column` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `list_id` INT NULL,
  `table_name` VARCHAR(64) NULL,
  `column_name` VARCHAR(64) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
