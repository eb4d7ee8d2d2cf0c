CREATE TABLE IF NOT EXISTS `sys_blob_data` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `blob_type_id` INT NULL,
  `file_type` VARCHAR(255) NULL,
  `blob_data` LONGBLOB NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
