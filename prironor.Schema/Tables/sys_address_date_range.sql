CREATE TABLE IF NOT EXISTS `sys_address_date_range` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `address_id` INT NULL,
  `workspace_type_id` INT NULL,
  `from_day_of_year` SMALLINT NULL,
  `to_day_of_year` SMALLINT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
