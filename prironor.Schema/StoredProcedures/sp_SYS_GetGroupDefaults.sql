DROP PROCEDURE IF EXISTS `sp_SYS_GetGroupDefaults`;
CREATE PROCEDURE `sp_SYS_GetGroupDefaults`()
BEGIN
  -- A new group's values: the default group type and phone types of the lists, included in mailings.
  SELECT IFNULL((SELECT `id` FROM `lst_group_type` WHERE `default_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `group_type_id`,
         'N' AS `auto_relate_ind`, 'N' AS `default_ind`, 'Y' AS `mailings_ind`,
         IFNULL((SELECT `id` FROM `lst_phone_type` WHERE `default_wk_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `othphcd1`,
         IFNULL((SELECT `id` FROM `lst_phone_type` WHERE `default_oth_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `othphcd2`,
         CAST(0 AS DECIMAL(14,4)) AS `yearly_dues`;
END;
