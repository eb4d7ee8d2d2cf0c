CREATE TABLE IF NOT EXISTS `act_summary_counts` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `capacity` BIGINT NULL,
  `headcount` BIGINT NULL,
  `balance` DECIMAL(14,4) NULL,
  `guest_count` BIGINT NULL,
  `days` BIGINT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
