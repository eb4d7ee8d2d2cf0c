DROP PROCEDURE IF EXISTS `sp_SYS_GetMessageQueue`;
CREATE PROCEDURE `sp_SYS_GetMessageQueue`(IN `pvMessageTypeIdList` VARCHAR(4000), IN `pvDateThreshold` DATETIME)
BEGIN
  -- The queued messages of the listed types (comma separated) posted after the threshold: the
  -- cached lists another computer changed since the last check.
  SELECT `id`, `message_type_id`, `message_key`, `message_date`
    FROM `sys_message_queue`
   WHERE FIND_IN_SET(`message_type_id`, REPLACE(IFNULL(`pvMessageTypeIdList`, ''), ' ', '')) > 0
     AND (`pvDateThreshold` IS NULL OR `message_date` > `pvDateThreshold`)
   ORDER BY `message_date`, `id`;
END;
