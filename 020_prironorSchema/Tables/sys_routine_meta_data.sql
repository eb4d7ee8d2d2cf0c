CREATE TABLE IF NOT EXISTS `sys_routine_meta_data` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `RoutineName` VARCHAR(255) NULL,
  `ParameterName` VARCHAR(255) NULL,
  `DataType` TEXT NULL,
  `MaxLength` INT NULL,
  `ParameterOrder` INT NULL,
  `ParameterMode` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
