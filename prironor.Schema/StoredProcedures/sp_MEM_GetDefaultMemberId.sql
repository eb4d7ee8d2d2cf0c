DROP PROCEDURE IF EXISTS `sp_MEM_GetDefaultMemberId`;
CREATE PROCEDURE `sp_MEM_GetDefaultMemberId`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  -- A new member's display id: the lowest free preloaded id (taken: marked used, the client
  -- releases it when the new member is not saved), else the next number after the highest
  -- numeric display id with the id prefix (preference 907). With no preloaded id left while
  -- preference 916 requires one, preloaded_not_found_ind is 'Y'.
  DECLARE vPreloadId INT DEFAULT NULL;
  DECLARE vPreloaded VARCHAR(25) DEFAULT NULL;
  DECLARE vPrefix VARCHAR(255) DEFAULT IFNULL(fn_GetUserPreferenceValue(907, `pvUser_Sec_Id`), '');
  DECLARE vRequired CHAR(1) DEFAULT IF(fn_GetUserPreferenceValue(916, `pvUser_Sec_Id`) = 'Y', 'Y', 'N');
  DECLARE vNext BIGINT;
  SELECT p.`id`, p.`member_id` INTO vPreloadId, vPreloaded
    FROM `member_preloaded_id` p
   WHERE p.`active_ind` = 'Y' AND IFNULL(p.`used_ind`, 'N') = 'N'
     AND NOT EXISTS (SELECT 1 FROM `members` m WHERE m.`display_id` = p.`member_id`)
   ORDER BY LENGTH(p.`member_id`), p.`member_id`, p.`id`
   LIMIT 1;
  IF vPreloadId IS NOT NULL THEN
    UPDATE `member_preloaded_id` SET `used_ind` = 'Y' WHERE `id` = vPreloadId;
    SELECT vPreloaded AS `new_display_id`, 'Y' AS `preloaded_ind`, vPreloaded AS `source_preloaded_id`, 'N' AS `preloaded_not_found_ind`;
  ELSE
    SELECT IFNULL(MAX(CAST(SUBSTRING(`display_id`, CHAR_LENGTH(vPrefix) + 1) AS UNSIGNED)), 0) + 1 INTO vNext
      FROM `members`
     WHERE LEFT(`display_id`, CHAR_LENGTH(vPrefix)) = vPrefix
       AND SUBSTRING(`display_id`, CHAR_LENGTH(vPrefix) + 1) REGEXP '^[0-9]+$';
    SELECT CONCAT(vPrefix, vNext) AS `new_display_id`, 'N' AS `preloaded_ind`, NULL AS `source_preloaded_id`, vRequired AS `preloaded_not_found_ind`;
  END IF;
END;
