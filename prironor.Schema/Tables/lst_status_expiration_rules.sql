CREATE TABLE IF NOT EXISTS `lst_status_expiration_rules` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `rule_description` TEXT NULL,
  `rule_code` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
