DROP PROCEDURE IF EXISTS `sp_GRP_ModifyMembership`;
CREATE PROCEDURE `sp_GRP_ModifyMembership`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvgroup_id` INT, IN `pvmember_id` INT, IN `pvstart_date` DATETIME, IN `pvend_date` DATETIME, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `grp_membership` (`group_id`, `member_id`, `start_date`, `end_date`, `updated_date`) VALUES (`pvgroup_id`, `pvmember_id`, `pvstart_date`, `pvend_date`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `grp_membership` (`id`, `group_id`, `member_id`, `start_date`, `end_date`, `updated_date`) VALUES (`pvid`, `pvgroup_id`, `pvmember_id`, `pvstart_date`, `pvend_date`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `group_id` = VALUES(`group_id`), `member_id` = VALUES(`member_id`), `start_date` = VALUES(`start_date`), `end_date` = VALUES(`end_date`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `grp_membership` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
