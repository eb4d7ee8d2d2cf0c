CREATE TABLE IF NOT EXISTS `sys_security_keyword` (
  `id` INT NOT NULL,
  `keyword` VARCHAR(255) NULL,
  `keyword_description` TEXT NULL,
  `area_id` INT NULL,
  `action_type` CHAR(1) NULL,
  PRIMARY KEY (`id`),
  UNIQUE KEY `ux_sys_security_keyword_keyword` (`keyword`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
