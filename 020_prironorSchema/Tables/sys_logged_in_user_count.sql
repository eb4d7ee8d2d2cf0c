CREATE TABLE IF NOT EXISTS `sys_logged_in_user_count` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `active_user_count` BIGINT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
