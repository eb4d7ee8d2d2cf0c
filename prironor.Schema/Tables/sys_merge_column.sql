CREATE TABLE IF NOT EXISTS `sys_merge_column` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `merge_view_id` INT NULL,
  `column_id` INT NULL,
  `embedded_name` VARCHAR(255) NULL,
  `column_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
