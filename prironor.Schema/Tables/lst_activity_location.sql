CREATE TABLE IF NOT EXISTS `lst_activity_location` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `loc_name` VARCHAR(255) NULL,
  `loc_code` VARCHAR(255) NULL,
  `location_type_name` VARCHAR(255) NULL,
  `loc_description` TEXT NULL,
  `loc_comments` TEXT NULL,
  `loc_active_ind` CHAR(1) NULL,
  `loc_type_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
