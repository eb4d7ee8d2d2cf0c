CREATE TABLE IF NOT EXISTS `sys_address_defaults` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `city_id` INT NULL,
  `state_id` INT NULL,
  `county_id` INT NULL,
  `country_id` INT NULL,
  `address_type_id` INT NULL,
  `hmphcd` INT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
