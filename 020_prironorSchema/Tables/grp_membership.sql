CREATE TABLE IF NOT EXISTS `grp_membership` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `group_id` INT NULL,
  `member_id` INT NULL,
  `member_name` VARCHAR(255) NULL,
  `email` VARCHAR(255) NULL,
  `start_date` DATETIME NULL,
  `end_date` DATETIME NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
