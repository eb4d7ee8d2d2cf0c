CREATE TABLE IF NOT EXISTS `grp_item_usage` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `category_name` VARCHAR(255) NULL,
  `item_name` VARCHAR(255) NULL,
  `assigned_date` DATETIME NULL,
  `updated_date` DATETIME NULL,
  `assigned_comment` VARCHAR(500) NULL,
  `assigned_item_id` INT NULL,
  `assigned_category_id` INT NULL,
  `assigned_date2` DATETIME NULL,
  `assigned_nbr` INT NULL,
  `assigned_nbr2` INT NULL,
  `assigned_text` VARCHAR(20) NULL,
  `assigned_text2` VARCHAR(20) NULL,
  `assigned_group_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
