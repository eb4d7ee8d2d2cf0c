CREATE TABLE IF NOT EXISTS `member_preloaded_id` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `member_id` VARCHAR(25) NULL,
  `active_ind` CHAR(1) NULL,
  `used_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
