CREATE TABLE IF NOT EXISTS `lst_email_recipients` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `member_id` INT NULL,
  `club_id` INT NULL,
  `sent_addr` VARCHAR(255) NULL,
  `sent_name` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
