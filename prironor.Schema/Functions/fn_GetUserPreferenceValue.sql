DROP FUNCTION IF EXISTS `fn_GetUserPreferenceValue`;
CREATE FUNCTION `fn_GetUserPreferenceValue`(pPreferenceId INT, pUserSecId INT) RETURNS TEXT READS SQL DATA
BEGIN
  -- A preference's value as sp_SYS_GetUserPreferences gives it: the user's own row for a user
  -- preference, else the system row (user 0), else the definition's default.
  RETURN (SELECT IF(d.`scope_id` = 1, IFNULL(s.`preference_value`, d.`default_value`), COALESCE(u.`preference_value`, s.`preference_value`, d.`default_value`))
            FROM `sys_preference_definitions` d
            LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0
            LEFT JOIN `sys_user_preference` u ON u.`preference_id` = d.`id` AND u.`user_sec_id` = pUserSecId AND IFNULL(pUserSecId, 0) <> 0
           WHERE d.`id` = pPreferenceId
           LIMIT 1);
END;
