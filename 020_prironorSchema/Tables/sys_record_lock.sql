CREATE TABLE IF NOT EXISTS `sys_record_lock` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `record_id` INT NULL,
  `record_name` VARCHAR(255) NULL,
  `locked_ind` CHAR(1) NULL,
  `locked_by_name` VARCHAR(255) NULL,
  `locked_on` DATETIME NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
