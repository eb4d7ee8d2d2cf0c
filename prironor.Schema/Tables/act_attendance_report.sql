CREATE TABLE IF NOT EXISTS `act_attendance_report` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_id` INT NULL,
  `report_id` INT NULL,
  `print_checkin_ind` CHAR(1) NULL,
  `print_checkout_ind` CHAR(1) NULL,
  `active_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
