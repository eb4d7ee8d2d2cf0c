CREATE TABLE IF NOT EXISTS `act_activity_defaults` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `act_type_id` INT NULL,
  `act_capacity` INT NULL,
  `enforce_dates_ind` CHAR(1) NULL,
  `act_overbook_ind` CHAR(1) NULL,
  `attendance_exempt_ind` CHAR(1) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
