CREATE TABLE IF NOT EXISTS `lst_attendance_role` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `attendance_role_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
