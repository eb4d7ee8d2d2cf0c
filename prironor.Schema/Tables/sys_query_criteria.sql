CREATE TABLE IF NOT EXISTS `sys_query_criteria` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `query_id` INT NULL,
  `sequence` SMALLINT NULL,
  `lparen` VARCHAR(255) NULL,
  `column_id` INT NULL,
  `operator` VARCHAR(255) NULL,
  `data_value` TEXT NULL,
  `data_value_display` TEXT NULL,
  `rparen` VARCHAR(255) NULL,
  `boolean_operator` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
