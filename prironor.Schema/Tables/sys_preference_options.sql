CREATE TABLE IF NOT EXISTS `sys_preference_options` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `preference_id` INT NULL,
  `display_name` VARCHAR(255) NULL,
  `data_value` TEXT NULL,
  `sort_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
