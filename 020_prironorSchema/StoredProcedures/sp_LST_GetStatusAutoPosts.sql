DROP PROCEDURE IF EXISTS `sp_LST_GetStatusAutoPosts`;
CREATE PROCEDURE `sp_LST_GetStatusAutoPosts`()
BEGIN
  SELECT `id`, `status_id`, `statusname`, `autopost_type_id`, `autopost_type_name`, `posting_type_id`, `posting_type_name`, `amount`, `post_day`, `post_month`, `post_month_name`, `post_year`, `comments`, `current_thru`, `last_posted`
    FROM `lst_status_auto_post`;
END;
