CREATE TABLE IF NOT EXISTS `act_attendance_auto_post` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_id` INT NULL,
  `status_id` INT NULL,
  `posting_type_id` INT NULL,
  `check_number` VARCHAR(12) NULL,
  `method_id` INT NULL,
  `comments` VARCHAR(200) NULL,
  `posting_type_name` VARCHAR(255) NULL,
  `amount` DECIMAL(14,4) NULL,
  `optional_ind` CHAR(1) NULL,
  `active_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
