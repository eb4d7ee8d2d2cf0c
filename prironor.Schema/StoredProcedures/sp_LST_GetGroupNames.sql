DROP PROCEDURE IF EXISTS `sp_LST_GetGroupNames`;
CREATE PROCEDURE `sp_LST_GetGroupNames`()
BEGIN
  -- The groups themselves, for the group pick lists.
  SELECT `id`, `clubname`, `default_ind`
    FROM `clubs`
   ORDER BY `clubname`;
END;
