CREATE TABLE IF NOT EXISTS `act_attend_status_counts` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `status` VARCHAR(255) NULL,
  `count` BIGINT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
