CREATE TABLE IF NOT EXISTS `rpt_report_setting` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `report_id` INT NULL,
  `user_sec_id` INT NULL,
  `report_object_name` VARCHAR(255) NULL,
  `report_object_type_id` INT NULL,
  `report_object_datatype_id` INT NULL,
  `current_value` TEXT NULL,
  `sql_statement` TEXT NULL,
  `order_by` INT NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
