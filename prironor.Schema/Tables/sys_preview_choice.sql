CREATE TABLE IF NOT EXISTS `sys_preview_choice` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_sec_id` INT NULL,
  `preview_type_id` INT NULL,
  `preview_position_id` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
