DROP PROCEDURE IF EXISTS `sp_SYS_GetMessageQueue`;
CREATE PROCEDURE `sp_SYS_GetMessageQueue`(IN `pvMessageTypeIdList` VARCHAR(4000), IN `pvDateThreshold` VARCHAR(4000))
BEGIN
  SELECT `id`, `message_type_id`, `message_key`, `message_date`
    FROM `sys_message_queue`;
END;
