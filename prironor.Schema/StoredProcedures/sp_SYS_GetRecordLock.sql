DROP PROCEDURE IF EXISTS `sp_SYS_GetRecordLock`;
CREATE PROCEDURE `sp_SYS_GetRecordLock`(IN `pvWorkspace_Type_Id` INT, IN `pvRecord_Id` INT, IN `pvCurrentUserId` INT)
BEGIN
  -- Locks the record for the user who opens it for editing. The lock is taken when no one holds it
  -- (or the user holds it already); locked_ind 'Y' then tells SecurityService that the user holds
  -- the lock and may edit. Held by another user, locked_ind is 'N' with that user's name and time.
  INSERT IGNORE INTO `sys_record_lock` (`workspace_type_id`, `record_id`, `user_sec_id`, `locked_on`)
    VALUES (`pvWorkspace_Type_Id`, `pvRecord_Id`, `pvCurrentUserId`, NOW());
  UPDATE `sys_record_lock` SET `locked_on` = NOW()
   WHERE `workspace_type_id` = `pvWorkspace_Type_Id` AND `record_id` = `pvRecord_Id` AND `user_sec_id` = `pvCurrentUserId`;
  SELECT l.`workspace_type_id`, l.`record_id`,
         CAST(CASE l.`workspace_type_id`
                WHEN 1 THEN fn_GetMemberName(l.`record_id`, fn_GetDefaultNameFormat())
                WHEN 2 THEN (SELECT c.`clubname` FROM `clubs` c WHERE c.`id` = l.`record_id`)
                WHEN 3 THEN (SELECT a.`act_name` FROM `e_activity` a WHERE a.`id` = l.`record_id`)
              END AS CHAR(255)) AS `record_name`,
         IF(l.`user_sec_id` = `pvCurrentUserId`, 'Y', 'N') AS `locked_ind`,
         IFNULL(NULLIF(u.`real_name`, ''), u.`username`) AS `locked_by_name`, l.`locked_on`
    FROM `sys_record_lock` l
    LEFT JOIN `user_sec` u ON u.`id` = l.`user_sec_id`
   WHERE l.`workspace_type_id` = `pvWorkspace_Type_Id` AND l.`record_id` = `pvRecord_Id`;
END;
