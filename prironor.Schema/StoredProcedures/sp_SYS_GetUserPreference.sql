DROP PROCEDURE IF EXISTS `sp_SYS_GetUserPreference`;
CREATE PROCEDURE `sp_SYS_GetUserPreference`(IN `pvUser_Sec_Id` INT, IN `pvPreference_Id` INT)
BEGIN
  SELECT IFNULL(IF(d.scope_id = 1, s.id, u.id), 0) AS id,
         d.id AS preference_id, d.scope_id,
         IF(d.scope_id = 1, 0, IFNULL(u.user_sec_id, 0)) AS user_sec_id,
         IF(d.scope_id = 1, IFNULL(s.preference_value, d.default_value), COALESCE(u.preference_value, s.preference_value, d.default_value)) AS preference_value
    FROM sys_preference_definitions d
    LEFT JOIN sys_user_preference s ON s.preference_id = d.id AND s.user_sec_id = 0
    LEFT JOIN sys_user_preference u ON u.preference_id = d.id AND u.user_sec_id = pvUser_Sec_Id AND pvUser_Sec_Id <> 0
   WHERE d.id = pvPreference_Id;
END;
