DROP PROCEDURE IF EXISTS `sp_LST_GetStates`;
CREATE PROCEDURE `sp_LST_GetStates`()
BEGIN
  SELECT `id`, `state_name`, `state_abbr`, `default_ind`
    FROM `lst_state`;
END;
