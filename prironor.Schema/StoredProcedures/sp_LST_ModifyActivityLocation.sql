DROP PROCEDURE IF EXISTS `sp_LST_ModifyActivityLocation`;
CREATE PROCEDURE `sp_LST_ModifyActivityLocation`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvloc_name` VARCHAR(255), IN `pvloc_code` VARCHAR(255), IN `pvloc_description` TEXT, IN `pvloc_comments` TEXT, IN `pvloc_active_ind` CHAR(1), IN `pvloc_type_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_activity_location` (`loc_name`, `loc_code`, `loc_description`, `loc_comments`, `loc_active_ind`, `loc_type_id`) VALUES (`pvloc_name`, `pvloc_code`, `pvloc_description`, `pvloc_comments`, `pvloc_active_ind`, `pvloc_type_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_activity_location` (`id`, `loc_name`, `loc_code`, `loc_description`, `loc_comments`, `loc_active_ind`, `loc_type_id`) VALUES (`pvid`, `pvloc_name`, `pvloc_code`, `pvloc_description`, `pvloc_comments`, `pvloc_active_ind`, `pvloc_type_id`)
      ON DUPLICATE KEY UPDATE `loc_name` = VALUES(`loc_name`), `loc_code` = VALUES(`loc_code`), `loc_description` = VALUES(`loc_description`), `loc_comments` = VALUES(`loc_comments`), `loc_active_ind` = VALUES(`loc_active_ind`), `loc_type_id` = VALUES(`loc_type_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_activity_location` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
