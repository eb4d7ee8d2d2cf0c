DROP PROCEDURE IF EXISTS `sp_MEM_CopyMember`;
CREATE PROCEDURE `sp_MEM_CopyMember`(IN `pvOldMemberID` INT, IN `pvNewFName` VARCHAR(255), IN `pvNewMI` VARCHAR(255), IN `pvNewLName` VARCHAR(255), IN `pvNewDisplayId` VARCHAR(255), IN `pvCopyCurrentAddressOnly` TINYINT, IN `pvCopyRelationships` TINYINT, IN `pvCopyNewRecordPostings` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  -- A new member under the new name and display id with the old member's data, addresses (only
  -- the current one when asked) and custom fields; with the flags, the associated members and the
  -- postings the status makes on a new record's save (lst_status_auto_post type 4).
  DECLARE vId INT;
  DECLARE vColumns TEXT;
  INSERT INTO members (display_id, name_prefix, fname, mi, lname, name_suffix, alt_name, company_name, title, email, website, wkphone, wkext, wkphcd, othphone, othphcd,
                       status_id, joindate, expiredate, reference_id, occupation_id, gender_id, mailings_ind, head_of_household_ind, reports_ind, flag, comments,
                       birthdate, anniversary, updated_by_id, updated_date)
  SELECT pvNewDisplayId, name_prefix, pvNewFName, pvNewMI, pvNewLName, name_suffix, alt_name, company_name, title, email, website, wkphone, wkext, wkphcd, othphone, othphcd,
         status_id, joindate, expiredate, reference_id, occupation_id, gender_id, mailings_ind, head_of_household_ind, reports_ind, flag, comments,
         birthdate, anniversary, pvCurrentUserId, NOW()
    FROM members WHERE id = pvOldMemberID;
  SET vId = LAST_INSERT_ID();
  UPDATE members SET fullname = fn_GetMemberName(id, fn_GetDefaultNameFormat()) WHERE id = vId;
  INSERT INTO sys_address (record_id, workspace_type_id, address_type_id, address_type_name, address, city_id, state_id, county_id, country_id, zip, hmphone, hmphcd, current_ind, updated_date)
  SELECT vId, workspace_type_id, address_type_id, address_type_name, address, city_id, state_id, county_id, country_id, zip, hmphone, hmphcd, current_ind, NOW()
    FROM sys_address WHERE record_id = pvOldMemberID AND workspace_type_id = 1 AND (NOT pvCopyCurrentAddressOnly OR current_ind = 'Y');
  SELECT GROUP_CONCAT(CONCAT('`', column_name, '`') ORDER BY ordinal_position) INTO vColumns
    FROM information_schema.columns
   WHERE table_schema = DATABASE() AND table_name = 'sys_custom_field_data' AND column_name LIKE 'cf\_%';
  SET @copySql = CONCAT('INSERT IGNORE INTO sys_custom_field_data (record_id, workspace_type_id, updated_date, ', vColumns, ') SELECT ?, 1, NOW(), ', vColumns,
                        ' FROM sys_custom_field_data WHERE record_id = ? AND workspace_type_id = 1');
  SET @copyNewId = vId, @copyOldId = pvOldMemberID;
  PREPARE copyStmt FROM @copySql;
  EXECUTE copyStmt USING @copyNewId, @copyOldId;
  DEALLOCATE PREPARE copyStmt;
  IF pvCopyRelationships THEN
    INSERT INTO mem_member_rel (member_id, rel_type_id, member_id_rel, rel_type_id_rel, rel_date, rel_comments, rel_date_rel, rel_comments_rel)
    SELECT vId, rel_type_id, member_id_rel, rel_type_id_rel, rel_date, rel_comments, rel_date_rel, rel_comments_rel FROM mem_member_rel WHERE member_id = pvOldMemberID;
  END IF;
  IF pvCopyNewRecordPostings THEN
    INSERT INTO postings (posting_type_id, date_posted, date_recognized, amount, comments, gen_receipt_ind, updated_date, member_id, status_id)
    SELECT a.posting_type_id, NOW(), CURDATE(), fn_GetSignedPostingAmount(IFNULL(a.amount, 0), a.posting_type_id, pvCurrentUserId), a.comments, t.gen_receipt_ind, NOW(), vId, m.status_id
      FROM members m
      JOIN lst_status_auto_post a ON a.status_id = m.status_id AND a.autopost_type_id = 4
      JOIN posting_type t ON t.id = a.posting_type_id
     WHERE m.id = vId;
  END IF;
  INSERT INTO mem_status_history (member_id, status_id, from_date, updated_by_id, updated_date)
  SELECT id, status_id, CURDATE(), pvCurrentUserId, NOW() FROM members WHERE id = vId AND status_id IS NOT NULL;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
