DROP PROCEDURE IF EXISTS `sp_SYS_GetRecordLocks`;
CREATE PROCEDURE `sp_SYS_GetRecordLocks`()
BEGIN
  -- Every record held open for editing, with the record's name and the user holding it.
  SELECT l.`workspace_type_id`, l.`record_id`,
         CAST(CASE l.`workspace_type_id`
                WHEN 1 THEN fn_GetMemberName(l.`record_id`, fn_GetDefaultNameFormat())
                WHEN 2 THEN (SELECT c.`clubname` FROM `clubs` c WHERE c.`id` = l.`record_id`)
                WHEN 3 THEN (SELECT a.`act_name` FROM `e_activity` a WHERE a.`id` = l.`record_id`)
              END AS CHAR(255)) AS `record_name`,
         'Y' AS `locked_ind`, IFNULL(NULLIF(u.`real_name`, ''), u.`username`) AS `locked_by_name`, l.`locked_on`
    FROM `sys_record_lock` l
    LEFT JOIN `user_sec` u ON u.`id` = l.`user_sec_id`
   ORDER BY l.`locked_on`;
END;
