CREATE TABLE IF NOT EXISTS `rpt_report_margins` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `report_id` INT NULL,
  `user_sec_id` INT NULL,
  `margin_left` DOUBLE NULL,
  `margin_right` DOUBLE NULL,
  `margin_top` DOUBLE NULL,
  `margin_bottom` DOUBLE NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
