CREATE TABLE IF NOT EXISTS `act_attendee_quick_search` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `parent_member_id` INT NULL,
  `fullname` VARCHAR(255) NULL,
  `display_id` VARCHAR(255) NULL,
  `statusname` VARCHAR(255) NULL,
  `age` DECIMAL(14,4) NULL,
  `email` VARCHAR(255) NULL,
  `display_name` VARCHAR(255) NULL,
  `source` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
