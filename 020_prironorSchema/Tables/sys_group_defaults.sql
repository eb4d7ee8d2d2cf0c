CREATE TABLE IF NOT EXISTS `sys_group_defaults` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `group_type_id` INT NULL,
  `auto_relate_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  `mailings_ind` CHAR(1) NULL,
  `othphcd1` INT NULL,
  `othphcd2` INT NULL,
  `yearly_dues` DECIMAL(14,4) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
