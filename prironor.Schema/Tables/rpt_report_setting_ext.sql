CREATE TABLE IF NOT EXISTS `rpt_report_setting_ext` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `report_id` INT NULL,
  `setting_name` VARCHAR(255) NULL,
  `setting_value` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
