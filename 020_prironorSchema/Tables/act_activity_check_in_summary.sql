CREATE TABLE IF NOT EXISTS `act_activity_check_in_summary` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `name` VARCHAR(255) NULL,
  `attend_start_date` DATETIME NULL,
  `attend_end_date` DATETIME NULL,
  `guest_count` BIGINT NULL,
  `attendance_role_name` VARCHAR(255) NULL,
  `attendance_status_name` VARCHAR(255) NULL,
  `attend_comments` TEXT NULL,
  `attendance_id` INT NULL,
  `attend_member_id` INT NULL,
  `attend_person_id` INT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
