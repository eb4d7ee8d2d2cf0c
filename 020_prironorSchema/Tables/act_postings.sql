CREATE TABLE IF NOT EXISTS `act_postings` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `date_recognized` DATETIME NULL,
  `amount` DECIMAL(14,4) NULL,
  `post_type` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
