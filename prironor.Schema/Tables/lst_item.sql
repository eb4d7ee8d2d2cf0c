CREATE TABLE IF NOT EXISTS `lst_item` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `item_comment` VARCHAR(100) NULL,
  `item_category_id` INT NULL,
  `workspace_type_id` INT NULL,
  `item_name` VARCHAR(25) NULL,
  `item_category_name` VARCHAR(255) NULL,
  `sort_order` INT NULL,
  `active_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
