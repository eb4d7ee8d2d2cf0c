CREATE TABLE IF NOT EXISTS `lst_association_type` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `relationship_type_name` VARCHAR(255) NULL,
  `default_ind` CHAR(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
