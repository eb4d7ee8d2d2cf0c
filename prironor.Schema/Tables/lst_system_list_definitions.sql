CREATE TABLE IF NOT EXISTS `lst_system_list_definitions` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `parent_list_id` INT NULL,
  `display_name` VARCHAR(255) NULL,
  `category_ind` CHAR(1) NULL,
  `sort_order` INT NULL,
  `table_name` VARCHAR(255) NULL,
  `column_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
