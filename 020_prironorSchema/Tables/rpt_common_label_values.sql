CREATE TABLE IF NOT EXISTS `rpt_common_label_values` (
  `row_id` INT NOT NULL AUTO_INCREMENT,
  `alt_name_cards_ind` CHAR(1) NULL,
  `alt_name_labels_ind` CHAR(1) NULL,
  `alt_name_general_ind` CHAR(1) NULL,
  `extra_info_type_id` VARCHAR(255) NULL,
  `extra_info_text` TEXT NULL,
  PRIMARY KEY (`row_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
