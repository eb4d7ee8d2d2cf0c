DROP PROCEDURE IF EXISTS `sp_GRP_ModifyMembership`;
CREATE PROCEDURE `sp_GRP_ModifyMembership`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgroup_id` INT, IN `pvmember_id` INT, IN `pvstart_date` DATETIME, IN `pvend_date` DATETIME, IN `pvupdated_date` DATETIME)
BEGIN
  -- Writes mem_club_rel (club_id = group), the table sp_MEM_GetClubRels reads for the member's side.
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_club_rel` (`club_id`, `club_id_name`, `member_id`, `cr_start_date`, `cr_end_date`, `updated_date`)
    SELECT `pvgroup_id`, (SELECT `clubname` FROM `clubs` WHERE `id` = `pvgroup_id`), `pvmember_id`, `pvstart_date`, `pvend_date`, NOW();
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    UPDATE `mem_club_rel` SET `club_id` = `pvgroup_id`, `club_id_name` = (SELECT `clubname` FROM `clubs` WHERE `id` = `pvgroup_id`), `member_id` = `pvmember_id`,
           `cr_start_date` = `pvstart_date`, `cr_end_date` = `pvend_date`, `updated_date` = NOW()
     WHERE `id` = `pvid`;
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_club_rel` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
