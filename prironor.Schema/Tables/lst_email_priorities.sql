CREATE TABLE IF NOT EXISTS `lst_email_priorities` (
  `id` INT NOT NULL,
  `description` TEXT NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
