DROP PROCEDURE IF EXISTS `sp_SYS_ModifyUserPreference`;
CREATE PROCEDURE `sp_SYS_ModifyUserPreference`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvpreference_id` INT, IN `pvpreference_value` TEXT, IN `pvid` INT, IN `pvuser_sec_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_user_preference` (`preference_id`, `preference_value`, `user_sec_id`) VALUES (`pvpreference_id`, `pvpreference_value`, `pvuser_sec_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_user_preference` (`preference_id`, `preference_value`, `id`, `user_sec_id`) VALUES (`pvpreference_id`, `pvpreference_value`, `pvid`, `pvuser_sec_id`)
      ON DUPLICATE KEY UPDATE `preference_id` = VALUES(`preference_id`), `preference_value` = VALUES(`preference_value`), `user_sec_id` = VALUES(`user_sec_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_user_preference` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
