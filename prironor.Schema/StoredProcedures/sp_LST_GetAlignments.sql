DROP PROCEDURE IF EXISTS `sp_LST_GetAlignments`;
CREATE PROCEDURE `sp_LST_GetAlignments`()
BEGIN
  SELECT `id`, `display_name`, `default_ind`
    FROM `lst_alignments`
   ORDER BY `id`;
END;
