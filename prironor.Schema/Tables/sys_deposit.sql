CREATE TABLE IF NOT EXISTS `sys_deposit` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `deposit_number` INT NULL,
  `deposit_date` DATETIME NULL,
  `amount` DECIMAL(14,4) NULL,
  `updated_date` DATETIME NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
