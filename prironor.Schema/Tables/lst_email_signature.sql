CREATE TABLE IF NOT EXISTS `lst_email_signature` (
  `profile_id` INT NOT NULL AUTO_INCREMENT,
  `text_signature` TEXT NULL,
  `html_signature` LONGBLOB NULL,
  PRIMARY KEY (`profile_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
