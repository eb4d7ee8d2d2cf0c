CREATE TABLE IF NOT EXISTS `rpt_report_favorite` (
  `report_id` INT NOT NULL,
  `user_sec_id` INT NOT NULL,
  PRIMARY KEY (`report_id`, `user_sec_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
