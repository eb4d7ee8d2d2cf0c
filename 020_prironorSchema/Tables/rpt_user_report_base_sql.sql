CREATE TABLE IF NOT EXISTS `rpt_user_report_base_sql` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `select_stmt` TEXT NULL,
  `from_stmt` TEXT NULL,
  `order_by_stmt` TEXT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
