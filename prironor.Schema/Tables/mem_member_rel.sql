CREATE TABLE IF NOT EXISTS `mem_member_rel` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `member_id_rel_fullname` VARCHAR(255) NULL,
  `rel_type_id_name` VARCHAR(255) NULL,
  `rel_date` DATETIME NULL,
  `rel_comments` VARCHAR(100) NULL,
  `member_id` INT NULL,
  `member_id_fname` VARCHAR(255) NULL,
  `member_id_fullname` VARCHAR(255) NULL,
  `rel_type_id` INT NULL,
  `member_id_rel` INT NULL,
  `member_id_rel_fname` VARCHAR(255) NULL,
  `rel_type_id_rel` INT NULL,
  `rel_type_id_rel_name` VARCHAR(255) NULL,
  `rel_date_rel` DATETIME NULL,
  `rel_comments_rel` VARCHAR(100) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
