CREATE TABLE IF NOT EXISTS `act_summary` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `act_start_date` DATETIME NULL,
  `act_end_date` DATETIME NULL,
  `loc_name` VARCHAR(255) NULL,
  `debits` DECIMAL(14,4) NULL,
  `credits` DECIMAL(14,4) NULL,
  `attendance_count` BIGINT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
