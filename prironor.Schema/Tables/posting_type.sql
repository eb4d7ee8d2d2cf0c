CREATE TABLE IF NOT EXISTS `posting_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `post_type` VARCHAR(20) NULL,
  `debit_credit_name` VARCHAR(255) NULL,
  `debit_credit_ind` VARCHAR(255) NULL,
  `avail_name` VARCHAR(255) NULL,
  `min_amt` DECIMAL(14,4) NULL,
  `max_amt` DECIMAL(14,4) NULL,
  `default_amt` DECIMAL(14,4) NULL,
  `gen_receipt_ind` CHAR(1) NULL,
  `default_ind` CHAR(1) NULL,
  `active_ind` CHAR(1) NULL,
  `updated_date` DATETIME NULL,
  `avail_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
