CREATE TABLE IF NOT EXISTS `sys_preference_definitions` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `category_id` INT NULL,
  `parent_preference_id` INT NULL,
  `display_label` VARCHAR(255) NULL,
  `display_type_id` INT NULL,
  `max_length` INT NULL,
  `min_value` INT NULL,
  `max_value` INT NULL,
  `default_value` TEXT NULL,
  `description` TEXT NULL,
  `scope_id` INT NULL,
  `visible_ind` CHAR(1) NULL,
  `storage_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
