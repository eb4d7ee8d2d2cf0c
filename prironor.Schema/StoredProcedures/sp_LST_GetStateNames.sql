DROP PROCEDURE IF EXISTS `sp_LST_GetStateNames`;
CREATE PROCEDURE `sp_LST_GetStateNames`()
BEGIN
  SELECT `id`, `state_name`
    FROM `lst_state`
   ORDER BY `state_name`;
END;
