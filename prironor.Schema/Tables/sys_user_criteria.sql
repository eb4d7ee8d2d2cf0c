CREATE TABLE IF NOT EXISTS `sys_user_criteria` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `WorkspaceTypeId` INT NULL,
  `ReportId` INT NULL,
  `DocumentId` INT NULL,
  `QueryTypeId` INT NULL,
  `CriteriaKey` TEXT NULL,
  `UserSecId` INT NULL,
  `ColumnId` INT NULL,
  `Sequence` SMALLINT NULL,
  `Lparen` VARCHAR(255) NULL,
  `Operator` VARCHAR(255) NULL,
  `DataValue` TEXT NULL,
  `Rparen` VARCHAR(255) NULL,
  `BooleanOperator` VARCHAR(255) NULL,
  `DataValueDisplay` TEXT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
