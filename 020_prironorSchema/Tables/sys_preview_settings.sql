CREATE TABLE IF NOT EXISTS `sys_preview_settings` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `preview_type_id` INT NULL,
  `preview_name` VARCHAR(255) NULL,
  `preview_position_id` INT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
