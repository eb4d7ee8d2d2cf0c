DROP FUNCTION IF EXISTS `fn_GetDefaultNameFormat`;
CREATE FUNCTION `fn_GetDefaultNameFormat`() RETURNS INT READS SQL DATA
BEGIN
  -- The system's member name format preference (Preference.MembersNameFormat = 915).
  RETURN IFNULL((SELECT IFNULL(s.preference_value, d.default_value)
                   FROM sys_preference_definitions d
                   LEFT JOIN sys_user_preference s ON s.preference_id = d.id AND s.user_sec_id = 0
                  WHERE d.id = 915), 1);
END;
