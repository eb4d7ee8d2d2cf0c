CREATE TABLE IF NOT EXISTS `rpt_common_report_values` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `organization_name` VARCHAR(255) NULL,
  `tag_line` VARCHAR(255) NULL,
  `logo_image` LONGBLOB NULL,
  `item_date1_lbl` VARCHAR(255) NULL,
  `item_date2_lbl` VARCHAR(255) NULL,
  `item_text1_lbl` TEXT NULL,
  `item_text2_lbl` TEXT NULL,
  `item_nbr1_lbl` VARCHAR(255) NULL,
  `item_nbr2_lbl` VARCHAR(255) NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
