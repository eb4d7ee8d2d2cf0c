DROP PROCEDURE IF EXISTS `sp_LST_GetMemberNames`;
CREATE PROCEDURE `sp_LST_GetMemberNames`()
BEGIN
  -- The members, but those of the "(Delete)" status, named in the system's name format.
  SELECT `id`, fn_GetMemberName(`id`, fn_GetDefaultNameFormat()) AS `full_name`
    FROM `members`
   WHERE IFNULL(`status_id`, 0) <> fn_GetDeleteStatus()
   ORDER BY `full_name`;
END;
