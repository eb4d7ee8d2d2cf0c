DROP PROCEDURE IF EXISTS `sp_GRP_CopyGroup`;
CREATE PROCEDURE `sp_GRP_CopyGroup`(IN `pvOldGroupID` INT, IN `pvNewGroupName` VARCHAR(255), IN `pvCopyCurrentAddressOnly` TINYINT, IN `pvCopyRelationships` TINYINT, IN `pvCurrentUserId` INT)
BEGIN
  -- A new group under the new name with the old group's data, addresses (only the current one
  -- when asked) and custom fields, and with the flag its memberships.
  DECLARE vId INT;
  DECLARE vColumns TEXT;
  INSERT INTO clubs (clubname, group_type_id, auto_relate_ind, default_ind, mailings_ind, othphcd1, othphcd2, yearly_dues, club_website, club_email, contactname,
                     othphone1, othphone2, established_date, comments, updated_date, updated_by_id)
  SELECT pvNewGroupName, group_type_id, auto_relate_ind, 'N', mailings_ind, othphcd1, othphcd2, yearly_dues, club_website, club_email, contactname,
         othphone1, othphone2, established_date, comments, NOW(), pvCurrentUserId
    FROM clubs WHERE id = pvOldGroupID;
  SET vId = LAST_INSERT_ID();
  INSERT INTO sys_address (record_id, workspace_type_id, address_type_id, address_type_name, address, city_id, state_id, county_id, country_id, zip, hmphone, hmphcd, current_ind, updated_date)
  SELECT vId, workspace_type_id, address_type_id, address_type_name, address, city_id, state_id, county_id, country_id, zip, hmphone, hmphcd, current_ind, NOW()
    FROM sys_address WHERE record_id = pvOldGroupID AND workspace_type_id = 2 AND (NOT pvCopyCurrentAddressOnly OR current_ind = 'Y');
  SELECT GROUP_CONCAT(CONCAT('`', column_name, '`') ORDER BY ordinal_position) INTO vColumns
    FROM information_schema.columns
   WHERE table_schema = DATABASE() AND table_name = 'sys_custom_field_data' AND column_name LIKE 'cf\_%';
  SET @copySql = CONCAT('INSERT IGNORE INTO sys_custom_field_data (record_id, workspace_type_id, updated_date, ', vColumns, ') SELECT ?, 2, NOW(), ', vColumns,
                        ' FROM sys_custom_field_data WHERE record_id = ? AND workspace_type_id = 2');
  SET @copyNewId = vId, @copyOldId = pvOldGroupID;
  PREPARE copyStmt FROM @copySql;
  EXECUTE copyStmt USING @copyNewId, @copyOldId;
  DEALLOCATE PREPARE copyStmt;
  IF pvCopyRelationships THEN
    INSERT INTO mem_club_rel (club_id, club_id_name, member_id, cr_start_date, cr_end_date, updated_date)
    SELECT vId, pvNewGroupName, member_id, cr_start_date, cr_end_date, NOW() FROM mem_club_rel WHERE club_id = pvOldGroupID;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
