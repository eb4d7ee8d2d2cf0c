CREATE TABLE IF NOT EXISTS `sys_version` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `version_subtype` VARCHAR(255) NULL,
  `major` INT NULL,
  `minor` INT NULL,
  `patch` INT NULL,
  `build` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
