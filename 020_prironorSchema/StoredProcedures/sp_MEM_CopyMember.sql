DROP PROCEDURE IF EXISTS `sp_MEM_CopyMember`;
CREATE PROCEDURE `sp_MEM_CopyMember`(IN `pvOldMemberID` INT, IN `pvNewFName` VARCHAR(255), IN `pvNewMI` VARCHAR(255), IN `pvNewLName` VARCHAR(255), IN `pvNewDisplayId` VARCHAR(255), IN `pvCopyCurrentAddressOnly` TINYINT, IN `pvCopyRelationships` TINYINT, IN `pvCopyNewRecordPostings` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  DECLARE vId INT;
  INSERT INTO members (display_id, fname, mi, lname, company_name, title, email, website, wkphone, wkext, othphone, status_id, joindate, expiredate,
                       reference_id, occupation_id, gender_id, mailings_ind, reports_ind, comments, updated_by_id, updated_date)
  SELECT pvNewDisplayId, pvNewFName, pvNewMI, pvNewLName, company_name, title, email, website, wkphone, wkext, othphone, status_id, joindate, expiredate,
         reference_id, occupation_id, gender_id, mailings_ind, reports_ind, comments, pvCurrentUserId, NOW()
    FROM members WHERE id = pvOldMemberID;
  SET vId = LAST_INSERT_ID();
  IF pvCopyRelationships THEN
    INSERT INTO mem_club_rel (club_id, club_id_name, member_id, cr_start_date, cr_end_date)
    SELECT club_id, club_id_name, vId, cr_start_date, cr_end_date FROM mem_club_rel WHERE member_id = pvOldMemberID;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
