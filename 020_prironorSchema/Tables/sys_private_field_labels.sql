CREATE TABLE IF NOT EXISTS `sys_private_field_labels` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `private_label_01` VARCHAR(255) NULL,
  `private_label_02` VARCHAR(255) NULL,
  `private_label_03` VARCHAR(255) NULL,
  `private_label_04` VARCHAR(255) NULL,
  `private_label_05` VARCHAR(255) NULL,
  `private_label_06` VARCHAR(255) NULL,
  `private_label_07` VARCHAR(255) NULL,
  `private_label_08` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
