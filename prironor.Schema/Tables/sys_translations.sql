CREATE TABLE IF NOT EXISTS `sys_translations` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `keyword_id` INT NULL,
  `keyword_name` VARCHAR(255) NULL,
  `language_id` INT NULL,
  `language_name` VARCHAR(255) NULL,
  `capitalized` VARCHAR(255) NULL,
  `lowercase` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
