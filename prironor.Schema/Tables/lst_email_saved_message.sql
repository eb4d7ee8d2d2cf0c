CREATE TABLE IF NOT EXISTS `lst_email_saved_message` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `msg_description` VARCHAR(50) NULL,
  `subject` VARCHAR(255) NULL,
  `attachment_list` VARCHAR(255) NULL,
  `html_ind` CHAR(1) NULL,
  `ansi_ind` CHAR(1) NULL,
  `msg_data` LONGBLOB NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
