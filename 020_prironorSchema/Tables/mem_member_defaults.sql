CREATE TABLE IF NOT EXISTS `mem_member_defaults` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `status_id` INT NULL,
  `joindate` DATETIME NULL,
  `expiredate` DATETIME NULL,
  `reference_id` INT NULL,
  `occupation_id` INT NULL,
  `gender_id` INT NULL,
  `wkphcd` INT NULL,
  `othphcd` INT NULL,
  `mailings_ind` CHAR(1) NULL,
  `head_of_household_ind` CHAR(1) NULL,
  `reports_ind` CHAR(1) NULL,
  `flag` CHAR(1) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
