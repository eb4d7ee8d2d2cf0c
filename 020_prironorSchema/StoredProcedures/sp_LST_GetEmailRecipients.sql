DROP PROCEDURE IF EXISTS `sp_LST_GetEmailRecipients`;
CREATE PROCEDURE `sp_LST_GetEmailRecipients`(IN `pvWorkspace_Type_Id` VARCHAR(4000))
BEGIN
  SELECT `member_id`, `club_id`, `sent_addr`, `sent_name`
    FROM `lst_email_recipients`;
END;
