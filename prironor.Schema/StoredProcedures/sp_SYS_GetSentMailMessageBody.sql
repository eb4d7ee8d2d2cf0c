DROP PROCEDURE IF EXISTS `sp_SYS_GetSentMailMessageBody`;
CREATE PROCEDURE `sp_SYS_GetSentMailMessageBody`(IN `pvEmail_Id` INT)
BEGIN
  SELECT message FROM sys_sent_mail WHERE id = pvEmail_Id;
END;
