CREATE TABLE IF NOT EXISTS `lst_relative_dates` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `relative_date_code` VARCHAR(255) NULL,
  `relative_date_name` VARCHAR(255) NULL,
  `date_range_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
