DROP PROCEDURE IF EXISTS `sp_SYS_LoadWorkspaceJoins`;
CREATE PROCEDURE `sp_SYS_LoadWorkspaceJoins`(IN `pvBase` VARCHAR(64))
BEGIN
  -- Fills tmp_ws_join with the tables a workspace list can reach from its base table (members,
  -- clubs, e_activity or postings), in join order: a table's join names only the base or tables
  -- of a lower ord. disp_join joins at most one row per record (for the list's columns; NULL when
  -- the table holds many rows per record); crit_join joins every row (for the search criteria).
  -- The address views join the current address for display and every address for criteria.
  DROP TEMPORARY TABLE IF EXISTS tmp_ws_join;
  CREATE TEMPORARY TABLE tmp_ws_join (`ord` INT, `tname` VARCHAR(64), `disp_join` TEXT, `crit_join` TEXT);

  IF pvBase = 'members' THEN
    INSERT INTO tmp_ws_join VALUES
      (10, 'member_address', 'LEFT JOIN `member_address` ON `member_address`.`id` = (SELECT MAX(x.id) FROM member_address x WHERE x.member_id = `members`.`id` AND x.display_ind = ''Y'')',
                             'LEFT JOIN `member_address` ON `member_address`.`member_id` = `members`.`id`'),
      (11, 'lst_city', 'LEFT JOIN `lst_city` ON `lst_city`.`id` = `member_address`.`city_id`', NULL),
      (12, 'lst_state', 'LEFT JOIN `lst_state` ON `lst_state`.`id` = `member_address`.`state_id`', NULL),
      (13, 'lst_county', 'LEFT JOIN `lst_county` ON `lst_county`.`id` = `member_address`.`county_id`', NULL),
      (14, 'lst_country', 'LEFT JOIN `lst_country` ON `lst_country`.`id` = `member_address`.`country_id`', NULL),
      (20, 'lst_status', 'LEFT JOIN `lst_status` ON `lst_status`.`id` = `members`.`status_id`', NULL),
      (21, 'lst_gender', 'LEFT JOIN `lst_gender` ON `lst_gender`.`id` = `members`.`gender_id`', NULL),
      (22, 'lst_occupation', 'LEFT JOIN `lst_occupation` ON `lst_occupation`.`id` = `members`.`occupation_id`', NULL),
      (25, 'sys_custom_field_data', 'LEFT JOIN `sys_custom_field_data` ON `sys_custom_field_data`.`record_id` = `members`.`id` AND `sys_custom_field_data`.`workspace_type_id` = 1', NULL),
      (30, 'mem_club_rel', NULL, 'LEFT JOIN `mem_club_rel` ON `mem_club_rel`.`member_id` = `members`.`id`'),
      (31, 'clubs', NULL, 'LEFT JOIN `clubs` ON `clubs`.`id` = `mem_club_rel`.`club_id`'),
      (32, 'lst_group_type', NULL, 'LEFT JOIN `lst_group_type` ON `lst_group_type`.`id` = `clubs`.`group_type_id`'),
      (40, 'act_attendance', NULL, 'LEFT JOIN `act_attendance` ON `act_attendance`.`attend_member_id` = `members`.`id`'),
      (41, 'e_activity', NULL, 'LEFT JOIN `e_activity` ON `e_activity`.`id` = `act_attendance`.`attend_act_id`'),
      (42, 'lst_activity_type', NULL, 'LEFT JOIN `lst_activity_type` ON `lst_activity_type`.`id` = `e_activity`.`act_type_id`'),
      (50, 'postings', NULL, 'LEFT JOIN `postings` ON `postings`.`member_id` = `members`.`id`'),
      (51, 'posting_type', NULL, 'LEFT JOIN `posting_type` ON `posting_type`.`id` = `postings`.`posting_type_id`'),
      (52, 'lst_payment_method_type', NULL, 'LEFT JOIN `lst_payment_method_type` ON `lst_payment_method_type`.`id` = `postings`.`method_id`');
  ELSEIF pvBase = 'clubs' THEN
    INSERT INTO tmp_ws_join VALUES
      (10, 'club_address', 'LEFT JOIN `club_address` ON `club_address`.`id` = (SELECT MAX(x.id) FROM club_address x WHERE x.club_id = `clubs`.`id` AND x.display_ind = ''Y'')',
                           'LEFT JOIN `club_address` ON `club_address`.`club_id` = `clubs`.`id`'),
      (11, 'lst_city', 'LEFT JOIN `lst_city` ON `lst_city`.`id` = `club_address`.`city_id`', NULL),
      (12, 'lst_state', 'LEFT JOIN `lst_state` ON `lst_state`.`id` = `club_address`.`state_id`', NULL),
      (13, 'lst_county', 'LEFT JOIN `lst_county` ON `lst_county`.`id` = `club_address`.`county_id`', NULL),
      (14, 'lst_country', 'LEFT JOIN `lst_country` ON `lst_country`.`id` = `club_address`.`country_id`', NULL),
      (20, 'lst_group_type', 'LEFT JOIN `lst_group_type` ON `lst_group_type`.`id` = `clubs`.`group_type_id`', NULL),
      (25, 'sys_custom_field_data', 'LEFT JOIN `sys_custom_field_data` ON `sys_custom_field_data`.`record_id` = `clubs`.`id` AND `sys_custom_field_data`.`workspace_type_id` = 2', NULL),
      (30, 'mem_club_rel', NULL, 'LEFT JOIN `mem_club_rel` ON `mem_club_rel`.`club_id` = `clubs`.`id`'),
      (31, 'members', NULL, 'LEFT JOIN `members` ON `members`.`id` = `mem_club_rel`.`member_id`'),
      (32, 'lst_status', NULL, 'LEFT JOIN `lst_status` ON `lst_status`.`id` = `members`.`status_id`'),
      (33, 'lst_gender', NULL, 'LEFT JOIN `lst_gender` ON `lst_gender`.`id` = `members`.`gender_id`'),
      (34, 'lst_occupation', NULL, 'LEFT JOIN `lst_occupation` ON `lst_occupation`.`id` = `members`.`occupation_id`'),
      (50, 'postings', NULL, 'LEFT JOIN `postings` ON `postings`.`group_id` = `clubs`.`id`'),
      (51, 'posting_type', NULL, 'LEFT JOIN `posting_type` ON `posting_type`.`id` = `postings`.`posting_type_id`'),
      (52, 'lst_payment_method_type', NULL, 'LEFT JOIN `lst_payment_method_type` ON `lst_payment_method_type`.`id` = `postings`.`method_id`');
  ELSEIF pvBase = 'e_activity' THEN
    INSERT INTO tmp_ws_join VALUES
      (20, 'lst_activity_type', 'LEFT JOIN `lst_activity_type` ON `lst_activity_type`.`id` = `e_activity`.`act_type_id`', NULL),
      (40, 'act_attendance', NULL, 'LEFT JOIN `act_attendance` ON `act_attendance`.`attend_act_id` = `e_activity`.`id`'),
      (41, 'members', NULL, 'LEFT JOIN `members` ON `members`.`id` = `act_attendance`.`attend_member_id`'),
      (42, 'lst_status', NULL, 'LEFT JOIN `lst_status` ON `lst_status`.`id` = `members`.`status_id`'),
      (43, 'lst_gender', NULL, 'LEFT JOIN `lst_gender` ON `lst_gender`.`id` = `members`.`gender_id`'),
      (44, 'lst_occupation', NULL, 'LEFT JOIN `lst_occupation` ON `lst_occupation`.`id` = `members`.`occupation_id`'),
      (50, 'postings', NULL, 'LEFT JOIN `postings` ON `postings`.`act_id` = `e_activity`.`id`'),
      (51, 'posting_type', NULL, 'LEFT JOIN `posting_type` ON `posting_type`.`id` = `postings`.`posting_type_id`'),
      (52, 'lst_payment_method_type', NULL, 'LEFT JOIN `lst_payment_method_type` ON `lst_payment_method_type`.`id` = `postings`.`method_id`');
  ELSEIF pvBase = 'postings' THEN
    INSERT INTO tmp_ws_join VALUES
      (10, 'posting_type', 'LEFT JOIN `posting_type` ON `posting_type`.`id` = `postings`.`posting_type_id`', NULL),
      (11, 'lst_payment_method_type', 'LEFT JOIN `lst_payment_method_type` ON `lst_payment_method_type`.`id` = `postings`.`method_id`', NULL),
      (20, 'members', 'LEFT JOIN `members` ON `members`.`id` = `postings`.`member_id`', NULL),
      (21, 'lst_status', 'LEFT JOIN `lst_status` ON `lst_status`.`id` = `members`.`status_id`', NULL),
      (22, 'lst_gender', 'LEFT JOIN `lst_gender` ON `lst_gender`.`id` = `members`.`gender_id`', NULL),
      (23, 'lst_occupation', 'LEFT JOIN `lst_occupation` ON `lst_occupation`.`id` = `members`.`occupation_id`', NULL),
      (24, 'member_address', 'LEFT JOIN `member_address` ON `member_address`.`id` = (SELECT MAX(x.id) FROM member_address x WHERE x.member_id = `postings`.`member_id` AND x.display_ind = ''Y'')', NULL),
      (25, 'lst_city', 'LEFT JOIN `lst_city` ON `lst_city`.`id` = `member_address`.`city_id`', NULL),
      (26, 'lst_state', 'LEFT JOIN `lst_state` ON `lst_state`.`id` = `member_address`.`state_id`', NULL),
      (27, 'lst_county', 'LEFT JOIN `lst_county` ON `lst_county`.`id` = `member_address`.`county_id`', NULL),
      (28, 'lst_country', 'LEFT JOIN `lst_country` ON `lst_country`.`id` = `member_address`.`country_id`', NULL),
      (30, 'clubs', 'LEFT JOIN `clubs` ON `clubs`.`id` = `postings`.`group_id`', NULL),
      (31, 'lst_group_type', 'LEFT JOIN `lst_group_type` ON `lst_group_type`.`id` = `clubs`.`group_type_id`', NULL),
      (40, 'e_activity', 'LEFT JOIN `e_activity` ON `e_activity`.`id` = `postings`.`act_id`', NULL),
      (41, 'lst_activity_type', 'LEFT JOIN `lst_activity_type` ON `lst_activity_type`.`id` = `e_activity`.`act_type_id`', NULL);
  END IF;

  -- A join that is one row per record serves the criteria as it is.
  UPDATE tmp_ws_join SET `crit_join` = `disp_join` WHERE `crit_join` IS NULL;
END;
