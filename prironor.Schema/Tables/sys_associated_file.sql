CREATE TABLE IF NOT EXISTS `sys_associated_file` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `file_desc` VARCHAR(50) NULL,
  `file_type` VARCHAR(10) NULL,
  `updated_date` DATETIME NULL,
  `record_id` INT NULL,
  `workspace_type_id` INT NULL,
  `file_path` VARCHAR(255) NULL,
  `file_data` LONGBLOB NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
