CREATE TABLE IF NOT EXISTS `sys_view_column` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `view_id` INT NULL,
  `column_id` INT NULL,
  `display_name` VARCHAR(255) NULL,
  `column_order` INT NULL,
  `column_width` INT NULL,
  `alignment_id` INT NULL,
  `case_id` INT NULL,
  `sort_level_id` INT NULL,
  `sort_descending_ind` CHAR(1) NULL,
  `hide_column_ind` CHAR(1) NULL,
  `hide_heading_ind` CHAR(1) NULL,
  `searchable_ind` CHAR(1) NULL,
  `pre_text` TEXT NULL,
  `post_text` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
