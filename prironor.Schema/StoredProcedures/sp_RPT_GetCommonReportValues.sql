DROP PROCEDURE IF EXISTS `sp_RPT_GetCommonReportValues`;
CREATE PROCEDURE `sp_RPT_GetCommonReportValues`()
BEGIN
  -- One row: the organization's name (Preference 301) and the report tag line (1113), the report
  -- logo (the blob Preference 1110 names, else the newest report logo blob) and the item field labels
  -- (lst_item_label, ItemLabelEnum ids).
  DECLARE vLogoId VARCHAR(255);
  SELECT IFNULL(s.`preference_value`, d.`default_value`) INTO vLogoId
    FROM `sys_preference_definitions` d
    LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0
   WHERE d.`id` = 1110;
  SELECT (SELECT IFNULL(s.`preference_value`, d.`default_value`) FROM `sys_preference_definitions` d
            LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0 WHERE d.`id` = 301) AS `organization_name`,
         (SELECT IFNULL(s.`preference_value`, d.`default_value`) FROM `sys_preference_definitions` d
            LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0 WHERE d.`id` = 1113) AS `tag_line`,
         COALESCE((SELECT `blob_data` FROM `sys_blob_data` WHERE vLogoId REGEXP '^[0-9]+$' AND `id` = CAST(vLogoId AS UNSIGNED)),
                  (SELECT `blob_data` FROM `sys_blob_data` WHERE `blob_type_id` = 5 ORDER BY `id` DESC LIMIT 1)) AS `logo_image`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 1) AS `item_date1_lbl`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 2) AS `item_date2_lbl`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 3) AS `item_text1_lbl`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 4) AS `item_text2_lbl`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 5) AS `item_nbr1_lbl`,
         (SELECT `label_text` FROM `lst_item_label` WHERE `id` = 6) AS `item_nbr2_lbl`;
END;
