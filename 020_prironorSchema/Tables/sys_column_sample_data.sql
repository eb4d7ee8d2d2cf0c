CREATE TABLE IF NOT EXISTS `sys_column_sample_data` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `column_id` INT NULL,
  `sample_data` TEXT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
