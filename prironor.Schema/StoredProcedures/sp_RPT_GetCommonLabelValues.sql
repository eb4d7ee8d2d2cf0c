DROP PROCEDURE IF EXISTS `sp_RPT_GetCommonLabelValues`;
CREATE PROCEDURE `sp_RPT_GetCommonLabelValues`()
BEGIN
  -- One row of the system's label and card preferences (Preference ids 1106, 1108, 1125-1127).
  SELECT MAX(IF(d.`id` = 1126, IFNULL(s.`preference_value`, d.`default_value`), NULL)) AS `alt_name_cards_ind`,
         MAX(IF(d.`id` = 1125, IFNULL(s.`preference_value`, d.`default_value`), NULL)) AS `alt_name_labels_ind`,
         MAX(IF(d.`id` = 1127, IFNULL(s.`preference_value`, d.`default_value`), NULL)) AS `alt_name_general_ind`,
         MAX(IF(d.`id` = 1106, IFNULL(s.`preference_value`, d.`default_value`), NULL)) AS `extra_info_type_id`,
         MAX(IF(d.`id` = 1108, IFNULL(s.`preference_value`, d.`default_value`), NULL)) AS `extra_info_text`
    FROM `sys_preference_definitions` d
    LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0
   WHERE d.`id` IN (1106, 1108, 1125, 1126, 1127);
END;
