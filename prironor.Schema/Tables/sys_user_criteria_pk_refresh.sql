CREATE TABLE IF NOT EXISTS `sys_user_criteria_pk_refresh` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `UserSecId` INT NULL,
  `CriteriaKey` TEXT NULL,
  `WorkspaceTypeId` INT NULL,
  `PkDataValue` INT NULL,
  `BooleanOperator` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
