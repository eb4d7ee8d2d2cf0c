CREATE TABLE IF NOT EXISTS `lst_item_label` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `label_name` VARCHAR(20) NULL,
  `label_text` VARCHAR(10) NULL,
  `column_name` VARCHAR(255) NULL,
  `display_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
