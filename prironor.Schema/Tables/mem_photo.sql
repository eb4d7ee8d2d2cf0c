CREATE TABLE IF NOT EXISTS `mem_photo` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `record_id` INT NULL,
  `btype_id` TINYINT NULL,
  `file_data` LONGBLOB NULL,
  `file_type` VARCHAR(255) NULL,
  `addtl_data` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
