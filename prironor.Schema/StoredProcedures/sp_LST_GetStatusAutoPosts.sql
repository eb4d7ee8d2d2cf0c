DROP PROCEDURE IF EXISTS `sp_LST_GetStatusAutoPosts`;
CREATE PROCEDURE `sp_LST_GetStatusAutoPosts`()
BEGIN
  SELECT a.`id`, a.`status_id`, s.`statusname`, a.`autopost_type_id`, t.`type_description` AS `autopost_type_name`, a.`posting_type_id`, p.`post_type` AS `posting_type_name`, a.`amount`, a.`post_day`, a.`post_month`,
         IF(a.`post_month` BETWEEN 1 AND 12, DATE_FORMAT(MAKEDATE(2000, 1) + INTERVAL (a.`post_month` - 1) MONTH, '%M'), NULL) AS `post_month_name`, a.`post_year`, a.`comments`, a.`current_thru`, a.`last_posted`
    FROM `lst_status_auto_post` a
    LEFT JOIN `lst_status` s ON s.`id` = a.`status_id`
    LEFT JOIN `lst_status_autopost_types` t ON t.`id` = a.`autopost_type_id`
    LEFT JOIN `posting_type` p ON p.`id` = a.`posting_type_id`;
END;
