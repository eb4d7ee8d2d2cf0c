DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberDefaults`;
CREATE PROCEDURE `sp_MEM_GetMemberDefaults`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  -- A new member's values: the default rows of the lists and the start/end date preferences
  -- (902: NA, NOW or DDMMddmm; 903: NA, ADDn months after the start, or DDMMddmm on or after it),
  -- flagged when preference 908 says so.
  DECLARE vStartPref VARCHAR(255) DEFAULT IFNULL(fn_GetUserPreferenceValue(902, `pvUser_Sec_Id`), 'NA');
  DECLARE vEndPref VARCHAR(255) DEFAULT IFNULL(fn_GetUserPreferenceValue(903, `pvUser_Sec_Id`), 'NA');
  DECLARE vStart DATE DEFAULT NULL;
  DECLARE vEnd DATE DEFAULT NULL;
  IF vStartPref = 'NOW' THEN
    SET vStart = CURDATE();
  ELSEIF vStartPref LIKE 'DDMM____' THEN
    SET vStart = STR_TO_DATE(CONCAT(YEAR(CURDATE()), SUBSTRING(vStartPref, 7, 2), SUBSTRING(vStartPref, 5, 2)), '%Y%m%d');
  END IF;
  IF vEndPref REGEXP '^ADD[0-9]+$' THEN
    SET vEnd = DATE_ADD(IFNULL(vStart, CURDATE()), INTERVAL CAST(SUBSTRING(vEndPref, 4) AS UNSIGNED) MONTH);
  ELSEIF vEndPref LIKE 'DDMM____' THEN
    SET vEnd = STR_TO_DATE(CONCAT(YEAR(IFNULL(vStart, CURDATE())), SUBSTRING(vEndPref, 7, 2), SUBSTRING(vEndPref, 5, 2)), '%Y%m%d');
    IF vEnd < IFNULL(vStart, CURDATE()) THEN
      SET vEnd = DATE_ADD(vEnd, INTERVAL 1 YEAR);
    END IF;
  END IF;
  SELECT IFNULL((SELECT `id` FROM `lst_status` WHERE `default_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `status_id`,
         vStart AS `joindate`, vEnd AS `expiredate`,
         IFNULL((SELECT `id` FROM `lst_reference` WHERE `default_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `reference_id`,
         IFNULL((SELECT `id` FROM `lst_occupation` WHERE `default_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `occupation_id`,
         IFNULL((SELECT `id` FROM `lst_gender` WHERE `default_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `gender_id`,
         IFNULL((SELECT `id` FROM `lst_phone_type` WHERE `default_wk_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `wkphcd`,
         IFNULL((SELECT `id` FROM `lst_phone_type` WHERE `default_oth_ind` = 'Y' ORDER BY `id` LIMIT 1), 0) AS `othphcd`,
         'Y' AS `mailings_ind`, 'N' AS `head_of_household_ind`, 'Y' AS `reports_ind`,
         IF(fn_GetUserPreferenceValue(908, `pvUser_Sec_Id`) = 'Y', 'Y', 'N') AS `flag`;
END;
