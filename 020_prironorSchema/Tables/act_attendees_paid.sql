CREATE TABLE IF NOT EXISTS `act_attendees_paid` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `attendee_name` VARCHAR(255) NULL,
  `attend_start_date` DATETIME NULL,
  `amount` DECIMAL(14,4) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
