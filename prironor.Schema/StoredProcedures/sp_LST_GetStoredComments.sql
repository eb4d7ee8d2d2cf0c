DROP PROCEDURE IF EXISTS `sp_LST_GetStoredComments`;
CREATE PROCEDURE `sp_LST_GetStoredComments`()
BEGIN
  SELECT `id`, `comment_text`
    FROM `lst_stored_comment`;
END;
