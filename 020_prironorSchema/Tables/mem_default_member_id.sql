CREATE TABLE IF NOT EXISTS `mem_default_member_id` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `new_display_id` VARCHAR(255) NULL,
  `preloaded_ind` CHAR(1) NULL,
  `source_preloaded_id` VARCHAR(255) NULL,
  `preloaded_not_found_ind` CHAR(1) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
