CREATE TABLE IF NOT EXISTS `sys_linked_files_photos` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `source_table` VARCHAR(255) NULL,
  `source_table_pk` INT NULL,
  `owner_table` VARCHAR(255) NULL,
  `owner_id` INT NULL,
  `owner_display_id` VARCHAR(255) NULL,
  `owner_name` VARCHAR(255) NULL,
  `btype_id` INT NULL,
  `file_type` VARCHAR(255) NULL,
  `file_desc` VARCHAR(255) NULL,
  `file_path` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
