CREATE TABLE IF NOT EXISTS `lst_security_group` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `group_name` VARCHAR(25) NULL,
  `description` VARCHAR(100) NULL,
  `updated_date` DATETIME NULL,
  `system_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
