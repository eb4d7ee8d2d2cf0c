CREATE TABLE IF NOT EXISTS `lst_day_of_year_list` (
  `day_of_year` SMALLINT NOT NULL,
  `month_name` VARCHAR(255) NULL,
  `month_name_abbr` VARCHAR(255) NULL,
  `month_text` TEXT NULL,
  `month_of_year` SMALLINT NULL,
  `day_text` TEXT NULL,
  `day_of_month` SMALLINT NULL,
  PRIMARY KEY (`day_of_year`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
