DROP PROCEDURE IF EXISTS `sp_SYS_ReplacePhotoWithLink`;
CREATE PROCEDURE `sp_SYS_ReplacePhotoWithLink`(IN `pvOwnerRecordId` INT, IN `pvBlobTypeId` INT, IN `pvPhotoPath` VARCHAR(255), IN `pvCurrentUserId` INT)
BEGIN
  IF pvBlobTypeId = 1 THEN
    DELETE FROM sys_blob_data WHERE id = (SELECT member_photo_id FROM members WHERE id = pvOwnerRecordId);
    UPDATE members SET photo = pvPhotoPath, member_photo_id = NULL WHERE id = pvOwnerRecordId;
  ELSE
    DELETE FROM sys_blob_data WHERE id = (SELECT person_photo_id FROM persons WHERE id = pvOwnerRecordId);
    UPDATE persons SET photo = pvPhotoPath, person_photo_id = NULL WHERE id = pvOwnerRecordId;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
