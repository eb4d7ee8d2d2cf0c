CREATE TABLE IF NOT EXISTS `lst_document_field_list` (
  `column_id` INT NOT NULL AUTO_INCREMENT,
  `display_name` VARCHAR(255) NULL,
  `column_name` VARCHAR(255) NULL,
  PRIMARY KEY (`column_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
