CREATE TABLE IF NOT EXISTS `act_guest` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_id` INT NULL,
  `guest_of_attendance_id` INT NULL,
  `guest_name` VARCHAR(255) NULL,
  `guest_address` VARCHAR(255) NULL,
  `guest_hmphone` VARCHAR(255) NULL,
  `guest_gender_id` INT NULL,
  `guest_comments` TEXT NULL,
  `updated_date` DATETIME NULL,
  `guest_email` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
