DROP PROCEDURE IF EXISTS `sp_LST_ModifyPreloadedMemberId`;
CREATE PROCEDURE `sp_LST_ModifyPreloadedMemberId`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmember_id` VARCHAR(25), IN `pvactive_ind` CHAR(1), IN `pvused_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `member_preloaded_id` (`member_id`, `active_ind`, `used_ind`) VALUES (`pvmember_id`, `pvactive_ind`, `pvused_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `member_preloaded_id` (`id`, `member_id`, `active_ind`, `used_ind`) VALUES (`pvid`, `pvmember_id`, `pvactive_ind`, `pvused_ind`)
      ON DUPLICATE KEY UPDATE `member_id` = VALUES(`member_id`), `active_ind` = VALUES(`active_ind`), `used_ind` = VALUES(`used_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `member_preloaded_id` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
