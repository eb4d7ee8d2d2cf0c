CREATE TABLE IF NOT EXISTS `mem_bulk_update` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `update_target_id` INT NULL,
  `member_id_list` VARCHAR(255) NULL,
  `address_type_id` INT NULL,
  `column_name` VARCHAR(255) NULL,
  `column_value` TEXT NULL,
  `clear_ind` CHAR(1) NULL,
  `append_ind` CHAR(1) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
