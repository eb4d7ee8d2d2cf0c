CREATE TABLE IF NOT EXISTS `e_activity` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_name` VARCHAR(255) NULL,
  `act_description` TEXT NULL,
  `act_type_id` INT NULL,
  `act_capacity` INT NULL,
  `enforce_dates_ind` CHAR(1) NULL,
  `act_overbook_ind` CHAR(1) NULL,
  `attendance_exempt_ind` CHAR(1) NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
