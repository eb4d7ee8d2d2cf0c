CREATE TABLE IF NOT EXISTS `sys_workspace_tab` (
  `id` INT NOT NULL,
  `workspace_type_id` INT NULL,
  `app_type_id` INT NULL,
  `tab_name` VARCHAR(255) NULL,
  `hideable_ind` CHAR(1) NULL,
  `default_visible_ind` CHAR(1) NULL,
  `sort_order` INT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
