DROP PROCEDURE IF EXISTS `sp_SYS_ReplacePhotoWithLink`;
CREATE PROCEDURE `sp_SYS_ReplacePhotoWithLink`(IN `pvOwnerRecordId` INT, IN `pvBlobTypeId` INT, IN `pvPhotoPath` VARCHAR(255), IN `pvCurrentUserId` INT)
BEGIN
  -- A stored photo (mem_photo) written out to a file: the stored copy goes and the owner links the
  -- file. BlobDataType 7 is a person's photo, any other a member's.
  DELETE FROM `mem_photo` WHERE `record_id` = `pvOwnerRecordId` AND `btype_id` = `pvBlobTypeId`;
  IF pvBlobTypeId = 7 THEN
    UPDATE `persons` SET `photo` = `pvPhotoPath`, `person_photo_id` = NULL WHERE `id` = `pvOwnerRecordId`;
  ELSE
    UPDATE `members` SET `photo` = `pvPhotoPath`, `member_photo_id` = NULL WHERE `id` = `pvOwnerRecordId`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
