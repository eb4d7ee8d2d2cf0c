DROP FUNCTION IF EXISTS `fn_GetDefaultNameFormat`;
CREATE FUNCTION `fn_GetDefaultNameFormat`() RETURNS INT READS SQL DATA
BEGIN
  -- The system's member name format preference (Preference.MembersNameFormat).
  RETURN IFNULL((SELECT CAST(`preference_value` AS INT) FROM `sys_preference` WHERE `id` = 915), 1);
END;
