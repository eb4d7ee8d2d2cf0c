DROP PROCEDURE IF EXISTS `sp_SYS_ModifyEmailAddressTarget`;
CREATE PROCEDURE `sp_SYS_ModifyEmailAddressTarget`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvworkspace_type_id` INT, IN `pvnew_email` VARCHAR(255), IN `pvmove_to_comments_ind` CHAR(1), IN `pvcomment_text` TEXT)
BEGIN
  -- Replaces the e-mail field of the target record (a member 1, group 2 or person 151) with the
  -- cleaned address list (null when nothing is left). With move to comments, the addresses taken
  -- out are added to the record's comments after the comment text.
  DECLARE vOld, vNew, vRemoved, vToken VARCHAR(4000) DEFAULT '';
  DECLARE vPos INT DEFAULT 1;
  SET vOld = CASE `pvworkspace_type_id`
               WHEN 1 THEN (SELECT `email` FROM `members` WHERE `id` = `pvid`)
               WHEN 2 THEN (SELECT `club_email` FROM `clubs` WHERE `id` = `pvid`)
               WHEN 151 THEN (SELECT `email` FROM `persons` WHERE `id` = `pvid`)
             END;
  SET vNew = CONCAT(',', REPLACE(REPLACE(REPLACE(REPLACE(LOWER(IFNULL(`pvnew_email`, '')), ' ', ','), ';', ','), ':', ','), '\t', ','), ',');
  SET vOld = REPLACE(REPLACE(REPLACE(REPLACE(IFNULL(vOld, ''), ' ', ','), ';', ','), ':', ','), '\t', ',');
  -- The addresses in the old field that the new one no longer has.
  WHILE vPos <= LENGTH(vOld) - LENGTH(REPLACE(vOld, ',', '')) + 1 DO
    SET vToken = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(vOld, ',', vPos), ',', -1));
    IF vToken <> '' AND LOCATE(CONCAT(',', LOWER(vToken), ','), vNew) = 0 THEN
      SET vRemoved = CONCAT_WS(', ', NULLIF(vRemoved, ''), vToken);
    END IF;
    SET vPos = vPos + 1;
  END WHILE;
  SET vRemoved = IF(`pvmove_to_comments_ind` IN ('Y', '1') AND vRemoved <> '', CONCAT(IFNULL(`pvcomment_text`, ''), vRemoved), NULL);
  IF pvAction IN (1, 2) THEN
    IF `pvworkspace_type_id` = 1 THEN
      UPDATE `members` SET `email` = `pvnew_email`, `comments` = IF(vRemoved IS NULL, `comments`, CONCAT_WS('\r\n', NULLIF(`comments`, ''), vRemoved)), `updated_date` = NOW() WHERE `id` = `pvid`;
    ELSEIF `pvworkspace_type_id` = 2 THEN
      UPDATE `clubs` SET `club_email` = `pvnew_email`, `comments` = IF(vRemoved IS NULL, `comments`, CONCAT_WS('\r\n', NULLIF(`comments`, ''), vRemoved)), `updated_date` = NOW() WHERE `id` = `pvid`;
    ELSEIF `pvworkspace_type_id` = 151 THEN
      UPDATE `persons` SET `email` = `pvnew_email`, `comments` = IF(vRemoved IS NULL, `comments`, CONCAT_WS('\r\n', NULLIF(`comments`, ''), vRemoved)) WHERE `id` = `pvid`;
    END IF;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, `pvid` AS id;
END;
