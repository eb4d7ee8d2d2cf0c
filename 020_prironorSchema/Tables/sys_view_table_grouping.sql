CREATE TABLE IF NOT EXISTS `sys_view_table_grouping` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `ViewName` VARCHAR(255) NULL,
  `AreaName` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
