CREATE TABLE IF NOT EXISTS `lst_phone_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `description` VARCHAR(50) NULL,
  `default_hm_ind` CHAR(1) NULL,
  `default_wk_ind` CHAR(1) NULL,
  `default_oth_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
