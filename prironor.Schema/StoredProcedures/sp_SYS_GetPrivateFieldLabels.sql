DROP PROCEDURE IF EXISTS `sp_SYS_GetPrivateFieldLabels`;
CREATE PROCEDURE `sp_SYS_GetPrivateFieldLabels`()
BEGIN
  -- The labels are the system values of the PrivateFieldLabel01-08 preferences (1502-1509), or
  -- their defaults.
  SELECT MAX(IF(d.`id` = 1502, v.`label`, NULL)) AS `private_label_01`, MAX(IF(d.`id` = 1503, v.`label`, NULL)) AS `private_label_02`,
         MAX(IF(d.`id` = 1504, v.`label`, NULL)) AS `private_label_03`, MAX(IF(d.`id` = 1505, v.`label`, NULL)) AS `private_label_04`,
         MAX(IF(d.`id` = 1506, v.`label`, NULL)) AS `private_label_05`, MAX(IF(d.`id` = 1507, v.`label`, NULL)) AS `private_label_06`,
         MAX(IF(d.`id` = 1508, v.`label`, NULL)) AS `private_label_07`, MAX(IF(d.`id` = 1509, v.`label`, NULL)) AS `private_label_08`
    FROM `sys_preference_definitions` d
    JOIN (SELECT d2.`id`, CAST(IFNULL(s.`preference_value`, d2.`default_value`) AS CHAR(255)) AS `label`
            FROM `sys_preference_definitions` d2
            LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d2.`id` AND s.`user_sec_id` = 0) v ON v.`id` = d.`id`
   WHERE d.`id` BETWEEN 1502 AND 1509;
END;
