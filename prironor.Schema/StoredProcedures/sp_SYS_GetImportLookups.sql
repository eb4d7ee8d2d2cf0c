DROP PROCEDURE IF EXISTS `sp_SYS_GetImportLookups`;
CREATE PROCEDURE `sp_SYS_GetImportLookups`(IN `pvImportTypeId` INT)
BEGIN
  -- The values an import matches its text against, from the pick lists themselves: one row per
  -- list entry, table_name the ImportLookupTable name ImportLookupService looks it up by, code_value
  -- the entry's code or abbreviation and code_name its name. Item categories and items are those of
  -- the import's workspace (ImportTypeEnum: groups 8, 9, 10, 13, 15; activities 11, 12; else members).
  DECLARE vWorkspace INT DEFAULT CASE WHEN `pvImportTypeId` IN (8, 9, 10, 13, 15) THEN 2 WHEN `pvImportTypeId` IN (11, 12) THEN 3 ELSE 1 END;
  SELECT `id`, `table_name`, `code_value`, `code_name`, `default_ind` FROM (
    SELECT `id`, 'City' AS `table_name`, NULL AS `code_value`, `city_name` AS `code_name`, `default_ind` FROM `lst_city`
    UNION ALL SELECT `id`, 'State', `state_abbr`, `state_name`, `default_ind` FROM `lst_state`
    UNION ALL SELECT `id`, 'County', NULL, `county_name`, `default_ind` FROM `lst_county`
    UNION ALL SELECT `id`, 'Country', `country_abbr`, `country_name`, `default_ind` FROM `lst_country`
    UNION ALL SELECT `id`, 'AddressType', NULL, `address_type`, `default_ind` FROM `lst_address_type`
    UNION ALL SELECT `id`, 'Gender', `gender_abbr`, `gender_name`, `default_ind` FROM `lst_gender`
    UNION ALL SELECT `id`, 'HomePhone', NULL, `description`, `default_hm_ind` FROM `lst_phone_type`
    UNION ALL SELECT `id`, 'WorkPhone', NULL, `description`, `default_wk_ind` FROM `lst_phone_type`
    UNION ALL SELECT `id`, 'OtherPhone', NULL, `description`, `default_oth_ind` FROM `lst_phone_type`
    UNION ALL SELECT `id`, 'MemberStatus', `display_code`, `statusname`, `default_ind` FROM `lst_status`
    UNION ALL SELECT `id`, 'Reference', NULL, `reference_name`, `default_ind` FROM `lst_reference`
    UNION ALL SELECT `id`, 'Occupation', NULL, `occupation_name`, `default_ind` FROM `lst_occupation`
    UNION ALL SELECT `id`, 'PostingType', NULL, `post_type`, `default_ind` FROM `posting_type`
    UNION ALL SELECT `id`, 'PaymentMethod', `method_abbr`, `method_name`, `default_ind` FROM `lst_payment_method_type`
    UNION ALL SELECT `id`, 'RelationshipType', NULL, `relationship_type_name`, `default_ind` FROM `lst_association_type`
    UNION ALL SELECT `id`, 'GroupType', NULL, `club_type_name`, `default_ind` FROM `lst_group_type`
    UNION ALL SELECT `id`, 'ActivityType', NULL, `activity_type_name`, `default_ind` FROM `lst_activity_type`
    UNION ALL SELECT `id`, 'ActivityLoc', `loc_code`, `loc_name`, 'N' FROM `lst_activity_location`
    UNION ALL SELECT `id`, 'ActivityLocType', NULL, `location_type_name`, `default_ind` FROM `lst_location_type`
    UNION ALL SELECT `id`, 'AttendanceStatus', NULL, `status`, `default_ind` FROM `lst_attendance_status`
    UNION ALL SELECT `id`, 'AttendanceRole', NULL, `attendance_role_name`, `default_ind` FROM `lst_attendance_role`
    UNION ALL SELECT `id`, 'ParticipantCategory', NULL, `category_name`, 'N' FROM `lst_item_category` WHERE `workspace_type_id` = vWorkspace
    UNION ALL SELECT `id`, 'ParticipantItem', NULL, `item_name`, 'N' FROM `lst_item` WHERE `workspace_type_id` = vWorkspace
    UNION ALL SELECT `id`, 'LegacyGroup', NULL, `clubname`, 'N' FROM `clubs`
    UNION ALL SELECT `id`, 'GroupName', NULL, `clubname`, 'N' FROM `clubs`) l
   ORDER BY `table_name`, `code_name`;
END;
