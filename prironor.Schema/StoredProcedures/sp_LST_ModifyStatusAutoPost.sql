DROP PROCEDURE IF EXISTS `sp_LST_ModifyStatusAutoPost`;
CREATE PROCEDURE `sp_LST_ModifyStatusAutoPost`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvstatus_id` INT, IN `pvautopost_type_id` INT, IN `pvposting_type_id` INT, IN `pvamount` DECIMAL(14,4), IN `pvpost_day` INT, IN `pvpost_month` INT, IN `pvpost_year` INT, IN `pvcomments` VARCHAR(100), IN `pvcurrent_thru` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_status_auto_post` (`status_id`, `autopost_type_id`, `posting_type_id`, `amount`, `post_day`, `post_month`, `post_year`, `comments`, `current_thru`) VALUES (`pvstatus_id`, `pvautopost_type_id`, `pvposting_type_id`, `pvamount`, `pvpost_day`, `pvpost_month`, `pvpost_year`, `pvcomments`, `pvcurrent_thru`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_status_auto_post` (`id`, `status_id`, `autopost_type_id`, `posting_type_id`, `amount`, `post_day`, `post_month`, `post_year`, `comments`, `current_thru`) VALUES (`pvid`, `pvstatus_id`, `pvautopost_type_id`, `pvposting_type_id`, `pvamount`, `pvpost_day`, `pvpost_month`, `pvpost_year`, `pvcomments`, `pvcurrent_thru`)
      ON DUPLICATE KEY UPDATE `status_id` = VALUES(`status_id`), `autopost_type_id` = VALUES(`autopost_type_id`), `posting_type_id` = VALUES(`posting_type_id`), `amount` = VALUES(`amount`), `post_day` = VALUES(`post_day`), `post_month` = VALUES(`post_month`), `post_year` = VALUES(`post_year`), `comments` = VALUES(`comments`), `current_thru` = VALUES(`current_thru`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_status_auto_post` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
