CREATE TABLE IF NOT EXISTS `rpt_report_ddl` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `criteria_key` TEXT NULL,
  `seq` INT NULL,
  `union_type` INT NULL,
  `select_stmt` TEXT NULL,
  `from_stmt` TEXT NULL,
  `where_stmt` TEXT NULL,
  `group_by_stmt` TEXT NULL,
  `order_by_stmt` TEXT NULL,
  `protected_ind` CHAR(1) NULL,
  `report_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
