CREATE TABLE IF NOT EXISTS `lst_previews` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `workspace_type_id` INT NULL,
  `display_name` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
