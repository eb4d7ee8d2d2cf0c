DROP PROCEDURE IF EXISTS `sp_ACT_ModifyNotFoundLog`;
CREATE PROCEDURE `sp_ACT_ModifyNotFoundLog`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvuser_sec_id` INT, IN `pvact_id` INT, IN `pvsearch_datetime` DATETIME, IN `pvsearch_value` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `act_not_found_log` (`user_sec_id`, `act_id`, `search_datetime`, `search_value`) VALUES (`pvuser_sec_id`, `pvact_id`, `pvsearch_datetime`, `pvsearch_value`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `act_not_found_log` (`id`, `user_sec_id`, `act_id`, `search_datetime`, `search_value`) VALUES (`pvid`, `pvuser_sec_id`, `pvact_id`, `pvsearch_datetime`, `pvsearch_value`)
      ON DUPLICATE KEY UPDATE `user_sec_id` = VALUES(`user_sec_id`), `act_id` = VALUES(`act_id`), `search_datetime` = VALUES(`search_datetime`), `search_value` = VALUES(`search_value`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `act_not_found_log` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
