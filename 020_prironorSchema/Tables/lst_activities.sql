CREATE TABLE IF NOT EXISTS `lst_activities` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `act_name` VARCHAR(255) NULL,
  `act_start_Date` DATETIME NULL,
  `act_end_Date` DATETIME NULL,
  `enforce_dates_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
