DROP PROCEDURE IF EXISTS `sp_LST_ModifyStoredComment`;
CREATE PROCEDURE `sp_LST_ModifyStoredComment`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcomment_text` VARCHAR(1000))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_stored_comment` (`comment_text`) VALUES (`pvcomment_text`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_stored_comment` (`id`, `comment_text`) VALUES (`pvid`, `pvcomment_text`)
      ON DUPLICATE KEY UPDATE `comment_text` = VALUES(`comment_text`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_stored_comment` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
