CREATE TABLE IF NOT EXISTS `mem_private_field_data` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `private_field_01` VARCHAR(255) NULL,
  `private_field_02` VARCHAR(255) NULL,
  `private_field_03` VARCHAR(255) NULL,
  `private_field_04` VARCHAR(255) NULL,
  `private_field_05` VARCHAR(255) NULL,
  `private_field_06` VARCHAR(255) NULL,
  `private_field_07` VARCHAR(255) NULL,
  `private_field_08` VARCHAR(255) NULL,
  `private_comments` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
