CREATE TABLE IF NOT EXISTS `bdata_doc` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `document_name` VARCHAR(30) NULL,
  `workspace_type_id` INT NULL,
  `ansi_ind` CHAR(1) NULL,
  `document_data` LONGBLOB NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
