DROP PROCEDURE IF EXISTS `sp_GRP_CopyGroup`;
CREATE PROCEDURE `sp_GRP_CopyGroup`(IN `pvOldGroupID` INT, IN `pvNewGroupName` VARCHAR(255), IN `pvCopyCurrentAddressOnly` TINYINT, IN `pvCopyRelationships` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  DECLARE vId INT;
  INSERT INTO clubs (clubname, group_type_id, auto_relate_ind, default_ind, mailings_ind, othphcd1, othphcd2, yearly_dues, club_website, club_email, contactname, updated_date, updated_by_id)
  SELECT pvNewGroupName, group_type_id, auto_relate_ind, 'N', mailings_ind, othphcd1, othphcd2, yearly_dues, club_website, club_email, contactname, NOW(), pvCurrentUserId
    FROM clubs WHERE id = pvOldGroupID;
  SET vId = LAST_INSERT_ID();
  IF pvCopyRelationships THEN
    INSERT INTO mem_club_rel (club_id, club_id_name, member_id, cr_start_date, cr_end_date)
    SELECT vId, pvNewGroupName, member_id, cr_start_date, cr_end_date FROM mem_club_rel WHERE club_id = pvOldGroupID;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
