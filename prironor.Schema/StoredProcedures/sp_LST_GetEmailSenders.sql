DROP PROCEDURE IF EXISTS `sp_LST_GetEmailSenders`;
CREATE PROCEDURE `sp_LST_GetEmailSenders`()
BEGIN
  -- The users who have sent mail.
  SELECT u.`id`, u.`username`
    FROM `user_sec` u
   WHERE EXISTS (SELECT 1 FROM `sys_sent_mail` s WHERE s.`sent_by_user_id` = u.`id`)
   ORDER BY u.`username`;
END;
