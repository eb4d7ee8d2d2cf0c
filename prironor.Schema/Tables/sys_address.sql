CREATE TABLE IF NOT EXISTS `sys_address` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `record_id` INT NULL,
  `workspace_type_id` INT NULL,
  `address_type_id` INT NULL,
  `address_type_name` VARCHAR(255) NULL,
  `address` VARCHAR(255) NULL,
  `city_id` INT NULL,
  `state_id` INT NULL,
  `county_id` INT NULL,
  `country_id` INT NULL,
  `zip` VARCHAR(255) NULL,
  `hmphone` VARCHAR(255) NULL,
  `hmphcd` INT NULL,
  `current_ind` CHAR(1) NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
