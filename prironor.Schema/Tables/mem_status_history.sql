CREATE TABLE IF NOT EXISTS `mem_status_history` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `member_id` INT NULL,
  `status_id` INT NULL,
  `status_name` VARCHAR(255) NULL,
  `from_date` DATETIME NULL,
  `to_date` DATETIME NULL,
  `updated_by_id` INT NULL,
  `updated_by_name` VARCHAR(255) NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
