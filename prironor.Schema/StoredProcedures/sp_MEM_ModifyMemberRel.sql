DROP PROCEDURE IF EXISTS `sp_MEM_ModifyMemberRel`;
CREATE PROCEDURE `sp_MEM_ModifyMemberRel`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmember_id_rel_fullname` VARCHAR(255), IN `pvrel_date` DATETIME, IN `pvrel_comments` VARCHAR(100), IN `pvmember_id` INT, IN `pvmember_id_fullname` VARCHAR(255), IN `pvrel_type_id` INT, IN `pvmember_id_rel` INT, IN `pvmember_id_rel_fname` VARCHAR(255), IN `pvrel_type_id_rel` INT, IN `pvrel_date_rel` DATETIME, IN `pvrel_comments_rel` VARCHAR(100))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_member_rel` (`member_id_rel_fullname`, `rel_date`, `rel_comments`, `member_id`, `member_id_fullname`, `rel_type_id`, `member_id_rel`, `member_id_rel_fname`, `rel_type_id_rel`, `rel_date_rel`, `rel_comments_rel`) VALUES (`pvmember_id_rel_fullname`, `pvrel_date`, `pvrel_comments`, `pvmember_id`, `pvmember_id_fullname`, `pvrel_type_id`, `pvmember_id_rel`, `pvmember_id_rel_fname`, `pvrel_type_id_rel`, `pvrel_date_rel`, `pvrel_comments_rel`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_member_rel` (`id`, `member_id_rel_fullname`, `rel_date`, `rel_comments`, `member_id`, `member_id_fullname`, `rel_type_id`, `member_id_rel`, `member_id_rel_fname`, `rel_type_id_rel`, `rel_date_rel`, `rel_comments_rel`) VALUES (`pvid`, `pvmember_id_rel_fullname`, `pvrel_date`, `pvrel_comments`, `pvmember_id`, `pvmember_id_fullname`, `pvrel_type_id`, `pvmember_id_rel`, `pvmember_id_rel_fname`, `pvrel_type_id_rel`, `pvrel_date_rel`, `pvrel_comments_rel`)
      ON DUPLICATE KEY UPDATE `member_id_rel_fullname` = VALUES(`member_id_rel_fullname`), `rel_date` = VALUES(`rel_date`), `rel_comments` = VALUES(`rel_comments`), `member_id` = VALUES(`member_id`), `member_id_fullname` = VALUES(`member_id_fullname`), `rel_type_id` = VALUES(`rel_type_id`), `member_id_rel` = VALUES(`member_id_rel`), `member_id_rel_fname` = VALUES(`member_id_rel_fname`), `rel_type_id_rel` = VALUES(`rel_type_id_rel`), `rel_date_rel` = VALUES(`rel_date_rel`), `rel_comments_rel` = VALUES(`rel_comments_rel`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_member_rel` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
