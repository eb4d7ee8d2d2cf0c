CREATE TABLE IF NOT EXISTS `lst_email_log_types` (
  `id` INT NOT NULL,
  `log_type_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
