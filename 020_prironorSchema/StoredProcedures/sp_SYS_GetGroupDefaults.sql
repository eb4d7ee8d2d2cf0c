DROP PROCEDURE IF EXISTS `sp_SYS_GetGroupDefaults`;
CREATE PROCEDURE `sp_SYS_GetGroupDefaults`()
BEGIN
  SELECT `group_type_id`, `auto_relate_ind`, `default_ind`, `mailings_ind`, `othphcd1`, `othphcd2`, `yearly_dues`
    FROM `sys_group_defaults`;
END;
