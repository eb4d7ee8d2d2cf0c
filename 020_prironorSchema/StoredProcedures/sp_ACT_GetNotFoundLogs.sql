DROP PROCEDURE IF EXISTS `sp_ACT_GetNotFoundLogs`;
CREATE PROCEDURE `sp_ACT_GetNotFoundLogs`()
BEGIN
  SELECT `id`, `user_sec_id`, `act_id`, `search_datetime`, `search_value`, `user_sec_name`, `act_name`
    FROM `act_not_found_log`;
END;
