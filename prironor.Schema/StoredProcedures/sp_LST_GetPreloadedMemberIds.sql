DROP PROCEDURE IF EXISTS `sp_LST_GetPreloadedMemberIds`;
CREATE PROCEDURE `sp_LST_GetPreloadedMemberIds`()
BEGIN
  SELECT `id`, `member_id`, `active_ind`, `used_ind`
    FROM `member_preloaded_id`;
END;
