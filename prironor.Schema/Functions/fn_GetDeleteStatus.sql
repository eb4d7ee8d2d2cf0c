DROP FUNCTION IF EXISTS `fn_GetDeleteStatus`;
CREATE FUNCTION `fn_GetDeleteStatus`() RETURNS INT READS SQL DATA
BEGIN
  -- The id of the "(Delete)" status; negative when the list has none.
  RETURN IFNULL((SELECT `id` FROM `lst_status` WHERE `delete_ind` = 'Y' ORDER BY `id` LIMIT 1), -1);
END;
