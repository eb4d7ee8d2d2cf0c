DROP PROCEDURE IF EXISTS `sp_MEM_BulkUpdate`;
CREATE PROCEDURE `sp_MEM_BulkUpdate`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvupdate_target_id` INT, IN `pvmember_id_list` TEXT, IN `pvaddress_type_id` INT, IN `pvcolumn_name` VARCHAR(255), IN `pvcolumn_value` TEXT, IN `pvclear_ind` CHAR(1), IN `pvappend_ind` CHAR(1))
proc: BEGIN
  -- Sets one column for every member of the comma list: clear_ind 'Y' clears it, append_ind 'Y'
  -- adds the value on a new line, else the value replaces it. Target 1 is members (the general
  -- panel's dob, mail_flag, report_flag and head_of_house_ind name birthdate, mailings_ind,
  -- reports_ind and head_of_household_ind), 2 the member's address of the address type (the
  -- current address without one, or with the blank type 0; a member without such an address gets one), 3 the member's
  -- custom field slot (cf_value_NN) in sys_custom_field_data. The column must be one of the
  -- target table's own columns (information_schema) before it is written into the statement.
  DECLARE vTable VARCHAR(64) DEFAULT ELT(`pvupdate_target_id`, 'members', 'sys_address', 'sys_custom_field_data');
  DECLARE vColumn VARCHAR(64) DEFAULT CASE `pvcolumn_name` WHEN 'dob' THEN 'birthdate' WHEN 'mail_flag' THEN 'mailings_ind'
                                         WHEN 'report_flag' THEN 'reports_ind' WHEN 'head_of_house_ind' THEN 'head_of_household_ind' ELSE `pvcolumn_name` END;
  DECLARE vType INT DEFAULT NULLIF(`pvaddress_type_id`, 0);
  DECLARE vSet TEXT;
  DECLARE vWhere TEXT;
  IF vTable IS NULL OR vColumn IN ('id', 'record_id', 'workspace_type_id')
     OR NOT EXISTS (SELECT 1 FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = vTable AND column_name = vColumn)
     OR (`pvupdate_target_id` = 3 AND vColumn NOT LIKE 'cf\_value\_%') THEN
    SELECT 1 AS ReturnValue, CONCAT('Unknown column ', IFNULL(`pvcolumn_name`, ''), ' for a bulk update.') AS ErrorMessage;
    LEAVE proc;
  END IF;
  SET @bulkList = REPLACE(IFNULL(`pvmember_id_list`, ''), ' ', ''), @bulkValue = `pvcolumn_value`, @bulkType = vType, @bulkColumn = `pvcolumn_name`;
  IF `pvupdate_target_id` = 2 THEN
    INSERT INTO `sys_address` (`record_id`, `workspace_type_id`, `address_type_id`, `current_ind`, `updated_date`)
    SELECT m.`id`, 1, vType, IF(EXISTS (SELECT 1 FROM `sys_address` c WHERE c.`record_id` = m.`id` AND c.`workspace_type_id` = 1 AND c.`current_ind` = 'Y'), 'N', 'Y'), NOW()
      FROM `members` m
     WHERE FIND_IN_SET(m.`id`, @bulkList) > 0
       AND NOT EXISTS (SELECT 1 FROM `sys_address` a WHERE a.`record_id` = m.`id` AND a.`workspace_type_id` = 1
                          AND IF(vType IS NULL, a.`current_ind` = 'Y', a.`address_type_id` = vType));
    SET vWhere = ' WHERE `workspace_type_id` = 1 AND FIND_IN_SET(`record_id`, ?) > 0 AND IF(? IS NULL, `current_ind` = ''Y'', `address_type_id` = ?)';
  ELSEIF `pvupdate_target_id` = 3 THEN
    INSERT IGNORE INTO `sys_custom_field_data` (`record_id`, `workspace_type_id`, `updated_date`)
    SELECT m.`id`, 1, NOW() FROM `members` m
     WHERE FIND_IN_SET(m.`id`, @bulkList) > 0
       AND NOT EXISTS (SELECT 1 FROM `sys_custom_field_data` c WHERE c.`record_id` = m.`id` AND c.`workspace_type_id` = 1);
    SET vWhere = ' WHERE `workspace_type_id` = 1 AND FIND_IN_SET(`record_id`, ?) > 0';
  ELSE
    IF vColumn = 'status_id' AND `pvclear_ind` <> 'Y' THEN
      UPDATE `mem_status_history` h JOIN `members` m ON m.`id` = h.`member_id`
         SET h.`to_date` = CURDATE(), h.`updated_date` = NOW(), h.`updated_by_id` = `pvCurrentUserId`
       WHERE FIND_IN_SET(m.`id`, @bulkList) > 0 AND h.`to_date` IS NULL AND NOT (m.`status_id` <=> CAST(`pvcolumn_value` AS SIGNED));
      INSERT INTO `mem_status_history` (`member_id`, `status_id`, `from_date`, `updated_by_id`, `updated_date`)
      SELECT `id`, CAST(`pvcolumn_value` AS SIGNED), CURDATE(), `pvCurrentUserId`, NOW() FROM `members`
       WHERE FIND_IN_SET(`id`, @bulkList) > 0 AND NOT (`status_id` <=> CAST(`pvcolumn_value` AS SIGNED));
    END IF;
    SET vWhere = ' WHERE FIND_IN_SET(`id`, ?) > 0';
  END IF;
  SET vSet = CASE WHEN `pvclear_ind` = 'Y' THEN 'NULL'
                  WHEN `pvappend_ind` = 'Y' THEN CONCAT('CONCAT_WS(CHAR(10), NULLIF(`', vColumn, '`, ''''), ?)')
                  ELSE '?' END;
  SET @bulkSql = CONCAT('UPDATE `', vTable, '` SET `', vColumn, '` = ', vSet,
                        IF(`pvupdate_target_id` = 3, CONCAT(', `', REPLACE(vColumn, 'cf_value_', 'cf_column_'), '` = ?'), ''), vWhere);
  PREPARE bulkStmt FROM @bulkSql;
  IF `pvupdate_target_id` = 2 THEN
    IF `pvclear_ind` = 'Y' THEN EXECUTE bulkStmt USING @bulkList, @bulkType, @bulkType; ELSE EXECUTE bulkStmt USING @bulkValue, @bulkList, @bulkType, @bulkType; END IF;
  ELSEIF `pvupdate_target_id` = 3 THEN
    IF `pvclear_ind` = 'Y' THEN EXECUTE bulkStmt USING @bulkColumn, @bulkList; ELSE EXECUTE bulkStmt USING @bulkValue, @bulkColumn, @bulkList; END IF;
  ELSE
    IF `pvclear_ind` = 'Y' THEN EXECUTE bulkStmt USING @bulkList; ELSE EXECUTE bulkStmt USING @bulkValue, @bulkList; END IF;
    UPDATE `members` SET `fullname` = fn_GetMemberName(`id`, fn_GetDefaultNameFormat()) WHERE FIND_IN_SET(`id`, @bulkList) > 0;
  END IF;
  DEALLOCATE PREPARE bulkStmt;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
