CREATE TABLE IF NOT EXISTS `sys_user_tab` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_sec_id` INT NULL,
  `workspace_tab_id` INT NULL,
  `app_type_id` INT NULL,
  `tab_name` VARCHAR(255) NULL,
  `hideable_ind` CHAR(1) NULL,
  `default_visible_ind` CHAR(1) NULL,
  `user_visible_ind` VARCHAR(255) NULL,
  `visible_ind` CHAR(1) NULL,
  `sort_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
