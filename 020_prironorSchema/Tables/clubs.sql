CREATE TABLE IF NOT EXISTS `clubs` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `clubname` VARCHAR(255) NULL,
  `group_type_id` INT NULL,
  `auto_relate_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  `mailings_ind` CHAR(1) NULL,
  `othphcd1` INT NULL,
  `othphcd2` INT NULL,
  `yearly_dues` DECIMAL(14,4) NULL,
  `updated_date` DATETIME NULL,
  `updated_by_id` INT NULL,
  `club_website` VARCHAR(255) NULL,
  `club_email` VARCHAR(255) NULL,
  `contactname` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
