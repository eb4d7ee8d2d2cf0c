CREATE TABLE IF NOT EXISTS `act_activity_totals` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `capacity` SMALLINT NULL,
  `member_count` INT NULL,
  `guest_count` INT NULL,
  `income_total` DECIMAL(14,4) NULL,
  `expense_total` DECIMAL(14,4) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
