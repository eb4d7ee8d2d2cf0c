CREATE TABLE IF NOT EXISTS `lst_item_category` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `category_name` VARCHAR(25) NULL,
  `workspace_name` VARCHAR(255) NULL,
  `sort_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
