DROP PROCEDURE IF EXISTS `sp_LST_ModifyGroupType`;
CREATE PROCEDURE `sp_LST_ModifyGroupType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvclub_type_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_group_type` (`club_type_name`, `default_ind`) VALUES (`pvclub_type_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_group_type` (`id`, `club_type_name`, `default_ind`) VALUES (`pvid`, `pvclub_type_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `club_type_name` = VALUES(`club_type_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_group_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
