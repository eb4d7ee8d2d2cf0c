DROP PROCEDURE IF EXISTS `sp_LST_GetPostingAvailabilityTypes`;
CREATE PROCEDURE `sp_LST_GetPostingAvailabilityTypes`()
BEGIN
  SELECT `id`, `description`, `display_name`
    FROM `lst_posting_availability_types`;
END;
