CREATE TABLE IF NOT EXISTS `act_attendance_defaults` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `attend_role_id` INT NULL,
  `attend_status_id` INT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
