CREATE TABLE IF NOT EXISTS `act_attendance_limit` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_id` INT NULL,
  `status_id` INT NULL,
  `attendance_limit` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
