DROP PROCEDURE IF EXISTS `sp_SYS_ModifySentMailList`;
CREATE PROCEDURE `sp_SYS_ModifySentMailList`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvrecord_id` INT, IN `pvsent_email_id` INT, IN `pvmessage` TEXT, IN `pvpriority_id` INT, IN `pvprofile_id` INT, IN `pvsent_by_user_id` INT, IN `pvsent_date` DATETIME, IN `pvsent_by_name` VARCHAR(255), IN `pvsubject` VARCHAR(250), IN `pvembed_ind` CHAR(1), IN `pvprofile_name` VARCHAR(30))
BEGIN
  -- A row of the sent mail list is a sent mail (sys_sent_mail). Deleting it from one record's list
  -- removes that record from its recipients; from the whole list (record 0), or once no recipient
  -- is left, the mail goes with its recipients and attachments. An edit changes the mail itself.
  DECLARE vId INT DEFAULT IFNULL(NULLIF(`pvsent_email_id`, 0), `pvid`);
  IF pvAction = 3 THEN
    IF IFNULL(`pvrecord_id`, 0) > 0 THEN
      DELETE FROM `sys_email_log` WHERE `sent_email_id` = vId AND `record_id` = `pvrecord_id` AND `workspace_type_id` = `pvworkspace_type_id`;
    END IF;
    IF IFNULL(`pvrecord_id`, 0) = 0 OR NOT EXISTS (SELECT 1 FROM `sys_email_log` WHERE `sent_email_id` = vId) THEN
      DELETE FROM `sys_email_log` WHERE `sent_email_id` = vId;
      DELETE FROM `sys_sent_mail_attachment` WHERE `sent_email_id` = vId;
      DELETE FROM `sys_sent_mail` WHERE `id` = vId;
    END IF;
  ELSEIF pvAction = 2 THEN
    UPDATE `sys_sent_mail`
       SET `subject` = `pvsubject`, `message` = `pvmessage`, `priority_id` = `pvpriority_id`, `profile_id` = `pvprofile_id`, `embed_ind` = `pvembed_ind`
     WHERE `id` = vId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
