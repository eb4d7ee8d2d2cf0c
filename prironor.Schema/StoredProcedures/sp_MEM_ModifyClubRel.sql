DROP PROCEDURE IF EXISTS `sp_MEM_ModifyClubRel`;
CREATE PROCEDURE `sp_MEM_ModifyClubRel`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvclub_id` INT, IN `pvclub_id_name` VARCHAR(255), IN `pvmember_id` INT, IN `pvcr_start_date` DATETIME, IN `pvcr_end_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_club_rel` (`club_id`, `club_id_name`, `member_id`, `cr_start_date`, `cr_end_date`, `updated_date`) VALUES (`pvclub_id`, `pvclub_id_name`, `pvmember_id`, `pvcr_start_date`, `pvcr_end_date`, NOW());
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_club_rel` (`id`, `club_id`, `club_id_name`, `member_id`, `cr_start_date`, `cr_end_date`, `updated_date`) VALUES (`pvid`, `pvclub_id`, `pvclub_id_name`, `pvmember_id`, `pvcr_start_date`, `pvcr_end_date`, NOW())
      ON DUPLICATE KEY UPDATE `club_id` = VALUES(`club_id`), `club_id_name` = VALUES(`club_id_name`), `member_id` = VALUES(`member_id`), `cr_start_date` = VALUES(`cr_start_date`), `cr_end_date` = VALUES(`cr_end_date`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_club_rel` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
