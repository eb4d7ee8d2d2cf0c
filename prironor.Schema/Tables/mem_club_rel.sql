CREATE TABLE IF NOT EXISTS `mem_club_rel` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `club_id` INT NULL,
  `club_id_name` VARCHAR(255) NULL,
  `member_id` INT NULL,
  `cr_start_date` DATETIME NULL,
  `cr_end_date` DATETIME NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
