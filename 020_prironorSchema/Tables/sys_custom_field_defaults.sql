CREATE TABLE IF NOT EXISTS `sys_custom_field_defaults` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `column_label` VARCHAR(255) NULL,
  `column_name` VARCHAR(255) NULL,
  `column_type_id` INT NULL,
  `column_display_type_id` INT NULL,
  `sequence` BIGINT NULL,
  `column_name_property` VARCHAR(255) NULL,
  `column_name_source_property` VARCHAR(255) NULL,
  `default_text` TEXT NULL,
  `default_date` DATETIME NULL,
  `default_number` INT NULL,
  `default_decimal` DECIMAL(14,4) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
